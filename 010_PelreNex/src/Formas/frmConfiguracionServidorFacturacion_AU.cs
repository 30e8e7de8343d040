/*
 * Reads a SQL connection string and four service credentials from the configuration at the
 * constructor's path and shows them in the form's text boxes on load. Clicking the run button
 * writes the edited values back to that same path.
 */
using System;
using System.Windows.Forms;
using draroVel;
using System.Data.SqlClient;

using PelreNex.Clases;

namespace PelreNex.Formas
{
    public partial class frmConfiguracionServidorFacturacion_AU : draroVel.zForm
    {
        /// <summary>
        /// Configuration path shared by the load and save handlers. It is set once in the
        /// constructor.
        /// </summary>
        private string Ruta { get; set; }

        public frmConfiguracionServidorFacturacion_AU(string ruta)
        {
            InitializeComponent();
            this.Ruta = ruta;
        }

        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder CadenaConexion;
            AppSettingsConfiguration AppSettings;

            CadenaConexion = FileConfiguration.GetConnectionString(Ruta);

            // The port box is not filled from the file, so it starts empty. On save, only its
            // trimmed text goes into the rebuilt connection string.
            txtServidor.Text = CadenaConexion.DataSource;
            txtBasedatos.Text = CadenaConexion.InitialCatalog;
            txtUsuario.Text = CadenaConexion.UserID;
            txtPassword.Text = CadenaConexion.Password;

            AppSettings = FileConfiguration.GetAppSettings(Ruta);


            zTxtUsuarioAU.Text = AppSettings.UserName;
            zTxtPasswordAU.Text = AppSettings.Password;
            zTxtSuscriptionKey.Text = AppSettings.SubscriptionKey;
            zTxtSuscriptionReception.Text = AppSettings.SubscriptionKeyReception;
        }

        private void btnEjecutar_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection string is saved first. If the settings write then throws, that
                // first change stays written and the success message is skipped.
                FileConfiguration.SetConnectionString(Ruta, Helper.GetConnectionString(txtServidor.Text, txtPuerto.Text.Trim(), txtBasedatos.Text, txtUsuario.Text, txtPassword.Text));
                FileConfiguration.SetAppSettings(Ruta, new AppSettingsConfiguration(zTxtUsuarioAU.Text, zTxtPasswordAU.Text, zTxtSuscriptionKey.Text, zTxtSuscriptionReception.Text));

                mostrarMensaje("Se realizaron los cambios con éxito", false, "exito", "");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zenrilin Configuración - Facturación Electronica", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
