// Stand-in for the Zeus Identity Manager account window that Login opens: user and password, checked against the
// realm file; a wrong password is shown in the window, a right one signs in and closes it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zeus.IdentityManager.Api
{
    internal class VentanaIngreso : Form
    {
        private readonly ZeusOidcClient cliente;
        private readonly TextBox txtUsuario = new TextBox { Name = "txtUsuario", Location = new Point(100, 12), Width = 180 };
        private readonly TextBox txtContrasena = new TextBox { Name = "txtContrasena", Location = new Point(100, 40), Width = 180, UseSystemPasswordChar = true };
        private readonly Label lblMensaje = new Label { Name = "lblMensaje", Location = new Point(12, 100), Size = new Size(270, 30), ForeColor = Color.DarkRed };
        private IUserInfo informacion;

        public VentanaIngreso(ZeusOidcClient cliente)
        {
            this.cliente = cliente;
            Text = "Zeus Identity Manager - " + cliente.Realm;
            ClientSize = new Size(294, 136);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Button btnIngresar = new Button { Name = "btnIngresar", Text = "Ingresar", Location = new Point(200, 68), Width = 80 };
            btnIngresar.Click += btnIngresar_Click;
            Controls.AddRange(new Control[] {
                new Label { Text = "Usuario", Location = new Point(12, 15), AutoSize = true }, txtUsuario,
                new Label { Text = "Contraseña", Location = new Point(12, 43), AutoSize = true }, txtContrasena,
                btnIngresar, lblMensaje });
            AcceptButton = btnIngresar;
            FormClosed += (s, e) => cliente.VentanaCerrada(informacion);
        }

        private void btnIngresar_Click(object sender, EventArgs e)
        {
            string error;
            try { informacion = cliente.Ingresar(txtUsuario.Text, txtContrasena.Text, out error); }
            catch (Exception ex) { error = ex.Message; }
            if (error != null)
            {
                lblMensaje.Text = error;
                txtContrasena.Text = "";
                return;
            }
            Close();
        }
    }
}
