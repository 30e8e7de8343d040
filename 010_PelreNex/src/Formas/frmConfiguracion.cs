/*
 * Lets the user enter database connection details, pick an environment and register or cancel a
 * server with a remote billing service. Choosing an environment fills the read-only
 * parent-credential boxes from app settings, and the form's load step sets the first choice so
 * they are filled at startup. Both action buttons go through send, which computes a contingency
 * hash from the database fields, optionally logs the URL, gets a token with the parent credentials
 * and then calls Helper.Registrar with the action name. Every watched text box calls
 * deshabilitarClave, which enables the key-check button only when its nine required fields are
 * filled.
 */
using System;
using System.Windows.Forms;
using draroVel;
using RestSharp;
using Newtonsoft.Json;
using PelreNex.Clases;
using TellaVo;

namespace PelreNex.Formas
{
    public partial class frmConfiguracion : zForm
    {
        /// <summary>
        /// These are suffixes for app-setting keys: "UsuarioPadre" + "Produccion" reads the key
        /// "UsuarioPadreProduccion".
        /// </summary>
        private const string TEST = "Test";
        private const string PRODUCCION = "Produccion";

        private const string USUARIOPADRE = "UsuarioPadre";
        private const string PASSWORDPADRE = "PasswordPadre";
        private const string CONTRATOPADRE = "ContratoPadre";
        private const string SUSCRIPCIONPADRE = "SubscripcionPadre";

        /// <summary>
        /// These are config node names that Helper.NodoWebConfig resolves to the base URL for each
        /// environment.
        /// </summary>
        private const string FACTURECOL_PRODUCCION = "FactureCol_Producccion";
        private const string FACTURECOL_TEST = "FactureCol_Test";

        /// <summary>
        /// Passed unchanged through send to Helper.Registrar as its method argument, so one path
        /// serves both register and cancel.
        /// </summary>
        private const string ELIMINAR = "ELIMINAR";
        private const string REGISTRAR = "REGISTRAR";
        public frmConfiguracion()
        {
            InitializeComponent();
        }
        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            // The combo starts with no selection, so setting index 0 ("Pruebas") raises
            // SelectedIndexChanged and loads the test credentials.
            zCmbAmbiente.SelectedIndex = 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure inside send arrives here as an exception and is shown to the user
                // instead of propagating.
                send(ELIMINAR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zenrilin Configuración - Facturación Electronica", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnEjecutar_Click(object sender, EventArgs e)
        {
            try
            {
                send(REGISTRAR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zenrilin Configuración - Facturación Electronica", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void zCmbAmbiente_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ambiente = zCmbAmbiente.Text;
            // The comparison ignores case, and any text other than "Produccion", including
            // "Pruebas", maps to the Test suffix.
            string proceso = ambiente.ToUpper().Equals(PRODUCCION.ToUpper()) ? PRODUCCION : TEST;

            // A missing key gives null, which leaves the box empty and keeps the key-check button
            // disabled.
            txtUsuarioFact.Text = System.Configuration.ConfigurationManager.AppSettings[USUARIOPADRE + proceso];
            txtPasswordFact.Text = System.Configuration.ConfigurationManager.AppSettings[PASSWORDPADRE + proceso];
            txtContrato.Text = System.Configuration.ConfigurationManager.AppSettings[CONTRATOPADRE + proceso];
            txtSubscripcion.Text = System.Configuration.ConfigurationManager.AppSettings[SUSCRIPCIONPADRE + proceso];
        }

        private void send(string metodo)
        {
            try
            {
                string ambiente = zCmbAmbiente.Text;
                // Uses the same environment mapping as the selection handler, so credentials and
                // endpoint always come from the same environment.
                string configFactureCol = ambiente.ToUpper().Equals(PRODUCCION.ToUpper()) ? FACTURECOL_PRODUCCION : FACTURECOL_TEST;
                string url = Helper.NodoWebConfig(configFactureCol);
                // The auth and security settings are path fragments appended to the base URL.
                string URLAuthFactureCol = $"{url}{Helper.NodoWebConfig("FactureColAuth")}";
                string URLsegFactureCol = $"{url}{Helper.NodoWebConfig("FactureColSeguridad")}";

                string secretKey = "";

                // The hash combines the database connection fields, the environment text and the
                // client contract.
                string hashContingencia = Helper.hash(txtUsuario.Text, txtPassword.Text, txtServidor.Text, txtPuerto.Text ,txtBasedatos.Text, ambiente, txtContratoHijo.Text, out secretKey);

                // An empty hash stops the flow before any network call is made.
                if(hashContingencia.Equals(string.Empty))
                    throw new ArgumentException("La clave de contingencia es requerida, por favor verificar el CLR.");


                
                if (chkGuardarLog.Checked)
                {
                    // Only a masked placeholder goes into the log, not the hash itself.
                    string entidadContingencia = "Url: " + url + " - Clave Contingencia: ****";
                    Log.CreateLog(System.Configuration.ConfigurationManager.AppSettings["RutaLog"], entidadContingencia, false, "");
                }
                    
                //Obtener token
                string token = Helper.GetToken(txtUsuarioFact.Text, txtPasswordFact.Text, txtContrato.Text, txtSubscripcion.Text, URLAuthFactureCol, chkGuardarLog.Checked);

                //Registrar el servidor
                bool registrado = Helper.Registrar(txtContratoHijo.Text, token, hashContingencia, txtSubscripcion.Text, URLsegFactureCol, chkGuardarLog.Checked, metodo);

                // When Registrar returns false, no message appears.
                if (registrado)
                    MessageBox.Show("Registrado...", "Zenrilin Configuración - Facturación Electronica", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The exception is rethrown with only its message, which the calling click handler
                // displays.
                throw new ArgumentException(ex.Message);
            }

        }

        private void zbEjecutar1_Click(object sender, EventArgs e)
        {
            try
            {
                string secretKey = "";
                // Shows the computed hash together with the value returned through the out
                // parameter.
                MessageBox.Show(Helper.hash(txtUsuario.Text, txtPassword.Text, txtServidor.Text, txtPuerto.Text, txtBasedatos.Text, zCmbAmbiente.Text, txtContratoHijo.Text, out secretKey) + " - Retorno Sp: " + secretKey, "Zenrilin Tecnologia S.A. - Clave de Seguridad", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zenrilin Configuración - Facturación Electronica", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void deshabilitarClave()
        {
            // Port is not checked, so an empty txtPuerto still allows the button.
            if(!txtServidor.Text.Equals(string.Empty) && !txtBasedatos.Text.Equals(string.Empty) && !txtUsuario.Text.Equals(string.Empty) && !txtPassword.Text.Equals(string.Empty) && !txtUsuarioFact.Text.Equals(string.Empty) && !txtPasswordFact.Text.Equals(string.Empty) && !txtContrato.Text.Equals(string.Empty) && !txtSubscripcion.Text.Equals(string.Empty) && !txtContratoHijo.Text.Equals(string.Empty))
                zbEjecutar1.Enabled = true;
            else
                zbEjecutar1.Enabled = false;
        }

        /// <summary>
        /// This and each handler below only re-evaluate the button state.
        /// </summary>
        private void txtServidor_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtBasedatos_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtUsuario_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtUsuarioFact_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtPasswordFact_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtContrato_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtSubscripcion_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }

        private void txtContratoHijo_TextChanged(object sender, EventArgs e)
        {
            deshabilitarClave();
        }
    }
}
