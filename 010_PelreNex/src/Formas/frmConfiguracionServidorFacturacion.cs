/*
 * Edits the database connection string stored at the path given to the constructor. On load, the
 * form fills the server, database, user and password fields from that string. The execute button
 * rebuilds the string from the fields, adding the port, and saves it back to the same path.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using PelreNex.Clases;

namespace PelreNex.Formas
{
    public partial class frmConfiguracionServidorFacturacion : draroVel.zForm
    {
        public frmConfiguracionServidorFacturacion(string ruta)
        {
            InitializeComponent();
            this.Ruta = ruta;
        }

        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder connectionString = FileConfiguration.GetConnectionString(this.Ruta);
            txtServidor.Text = connectionString.DataSource;
            txtBasedatos.Text = connectionString.InitialCatalog;
            txtUsuario.Text = connectionString.UserID;
            txtPassword.Text = connectionString.Password;
        }

        private void btnEjecutar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the port is trimmed; the other fields are passed exactly as typed. If
                // building or saving fails, the exception message is shown and the success message
                // is skipped.
                FileConfiguration.SetConnectionString(this.Ruta, Helper.GetConnectionString(txtServidor.Text, txtPuerto.Text.Trim(), txtBasedatos.Text, txtUsuario.Text, txtPassword.Text));
                this.mostrarMensaje("Se realizaron los cambios con éxito", false, "exito", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zenrilin Configuración - Facturación Electronica", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
