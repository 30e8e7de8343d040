namespace draroVel.zForms
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Muestra los objetos de la base de datos que cambiaron respecto a la versión del ejecutable
    /// (se abre desde la validación de versión de zFrmIngreso).
    /// </summary>
    public class FrmObjetosBaseDatos : zForm
    {
        public DataGridView grdObjetos = new DataGridView();

        public FrmObjetosBaseDatos()
        {
            grdObjetos.Dock = DockStyle.Fill;
            grdObjetos.ReadOnly = true;
            grdObjetos.AllowUserToAddRows = false;
            this.Controls.Add(grdObjetos);
            grdObjetos.BringToFront();
            this.Text = "Objetos de Base de Datos";
            this.Load += FrmObjetosBaseDatos_Load;
        }

        private void FrmObjetosBaseDatos_Load(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = AppDatabase.ZeusFW_Global_Method("ZeusFW_Objetos_Base_Datos", "@op:varchar", "S").GetToData();
                if (ds.Tables.Count > 0)
                    grdObjetos.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                creaManejadorErrores(ex);
            }
        }
    }
}
