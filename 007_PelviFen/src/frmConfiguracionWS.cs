/*
 * Edits the e-mail settings kept in an external XML configuration file whose path comes from the
 * "RutaWSConfig" app setting. The constructor loads that file into xmlDocument, gathers every
 * appSettings "add" entry whose key contains "email_" into keyValues, and fills the form's boxes
 * from it. Saving copies the trimmed box values into fields, validates them, writes them into the
 * matching nodes of the same xmlDocument and saves it back to the same path. Restoring reloads the
 * file from disk and refills the boxes, discarding unsaved edits.
 */
using System;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Windows.Forms;
using draroVel;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace PelviFen
{
    public partial class frmConfiguracionWS : zForm
    {

        /// <summary>
        /// Shown in the CC box when the stored CC value is empty; validation skips it and
        /// modificarXml writes an empty string in its place, so it never reaches the file.
        /// </summary>
        private const string PLACEHOLDERCC = "user1@mail.co,user2@mail.co";

        /// <summary>
        /// Null when the file could not be loaded or read, which makes DescargarPropiedades shut
        /// the application down.
        /// </summary>
        private Dictionary<string, string> keyValues;

        private XmlDocument xmlDocument;

        /// <summary>
        /// Set by CargarPropiedades before each save; validarCampos may rewrite cc without
        /// whitespace before modificarXml writes it.
        /// </summary>
        private string email, pass, cc, smtp, port;

        private Boolean ssl;

        public frmConfiguracionWS()
        {
            InitializeComponent();
            // The document must be loaded before LoadData, because getDataXml queries it.
            xmlDocument = instanceDocumentXML();
            LoadData();
        }

        private void LoadData()
        {
            keyValues = getDataXml();
            DescargarPropiedades();

        }

        private void DescargarPropiedades()
        {
            try
            {
                zTxtEmail.Text = keyValues["email_user"];
                zTxtPass.Text = keyValues["email_Password"];
                zTxtSmtp.Text = keyValues["email_SmtpClient"];
                zTxtPuerto.Text = keyValues["email_Port"];
                // An empty stored CC becomes the placeholder, so the box does not start empty.
                zTxtCc.Text = keyValues["email_CC"].Equals("") ? PLACEHOLDERCC : keyValues["email_CC"];
                // Only the exact string "1" checks the box; any other stored value leaves it
                // unchecked.
                zCheckSsl.Checked = keyValues["email_EnableSsl"] == "1" ? true : false;
            }
            catch (NullReferenceException)
            {
                // Reached when keyValues is null after a failed load: indexing it throws, the form
                // closes and the process exits with code 0.
                this.Close();
                Environment.Exit(0);
            }
        }

        private void CargarPropiedades()
        {
            email = zTxtEmail.Text.Trim();
            pass = zTxtPass.Text.Trim();
            cc = zTxtCc.Text.Trim();
            smtp = zTxtSmtp.Text.Trim();
            port = zTxtPuerto.Text.Trim();
            ssl = zCheckSsl.Checked;
        }

        /// <summary>
        /// Matching uses Contains, so a key such as "old_email_x" is also collected; two entries
        /// with the same key make Add throw ArgumentException, which this catch does not handle.
        /// </summary>
        private Dictionary<string, string> getDataXml()
        {
            try
            {
                XmlNodeList aKeys = xmlDocument.SelectNodes("configuration/appSettings/add");
                Dictionary<string, string> newKeyValues = new Dictionary<string, string>();

                foreach (XmlNode node in aKeys)
                {
                    if (node.Attributes["key"].Value.Contains("email_"))
                        newKeyValues.Add(node.Attributes["key"].Value, node.Attributes["value"].Value);
                }

                return newKeyValues;
            }
            catch (NullReferenceException)
            {
                MessageBox.Show("No se puede leer el archivo Web.Config\nVerifique que exista y/o sea valido",
                                    "Error de lectura", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return null;
        }

        /// <summary>
        /// Expects CargarPropiedades to have run; checks run in a fixed order and the first failure
        /// shows its message and returns false.
        /// </summary>
        private Boolean validarCampos()
        {
            if (email.Equals(string.Empty))
            {
                MessageBox.Show("El campo 'Correo Electronico de Usuario' se encuentra vacio", "Campo vacio",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (pass.Equals(string.Empty))
            {
                MessageBox.Show("El campo 'Contraseña de Usuario' se encuentra vacio", "Campo vacio",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (smtp.Equals(string.Empty))
            {
                MessageBox.Show("El campo 'Servidor SMTP' se encuentra vacio", "Campo vacio",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (port.Equals(string.Empty))
            {
                MessageBox.Show("El campo 'Puerto SMTP' se encuentra vacio", "Campo vacio",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            int result;
            // Any int is accepted, so a value such as -25 passes; no port range is checked.
            if (!int.TryParse(port, out result))
            {
                MessageBox.Show("El campo 'Puerto SMTP' solo recibe números\nEjemplo: 123", "Error de formato",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!validarFormatoCorreo(email, "Correo Electronico de Usuario"))
            {
                return false;
            }

            if (!cc.Equals(PLACEHOLDERCC))
            {
                string[] listCc = cc.Split(',');
                foreach (string tempCc in listCc)
                {
                    if (!validarFormatoCorreo(tempCc.Trim(), "Reenviar Copia (CC)"))
                    {
                        return false;
                    }
                }
                cc = Regex.Replace(cc, @"\s", "");
            }

            return true;
        }

        private Boolean validarFormatoCorreo(String email, String campo)
        {
            try
            {
                var address = new MailAddress(email);
                return address.Address == email;
            }catch
            {
                MessageBox.Show("El campo '"+campo+"' posee un formato invalido \n Ejemplo: username@mail.co", "Formato Invalido",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return false;
        }

        private XmlDocument instanceDocumentXML()
        {
            string archivo;
            try
            {
                archivo = ConfigurationManager.AppSettings["RutaWSConfig"];

                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities
                // referenced by the file.
                xmlDoc.XmlResolver = null;

                xmlDoc.Load(archivo);

                return xmlDoc;

            }
            catch (FileNotFoundException)
            {
                // The full path is resolved against the current directory, so the message shows
                // where the file was looked for.
                string ruta = Path.GetFullPath(ConfigurationManager.AppSettings["RutaWSConfig"]);

                MessageBox.Show("Archivo no encontrado en el directorio\n"+ruta, "Archivo no encontrado",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return null;
        }

        /// <summary>
        /// Every "add" node is compared with all six keys and only matching values change; a key
        /// absent from the file is not added.
        /// </summary>
        private void modificarXml()
        {
            XmlNodeList addKeys = xmlDocument.SelectNodes("configuration/appSettings/add");

            string newSsl = ssl ? "1" : "0";

            // Reverses the placeholder substitution done on load.
            string newCc = cc.Equals(PLACEHOLDERCC) ? "" : cc;

            foreach (XmlNode node in addKeys)
            {
                modificarNodoXml(node, "email_user", email);
                modificarNodoXml(node, "email_Password", pass);
                modificarNodoXml(node, "email_CC", newCc);
                modificarNodoXml(node, "email_SmtpClient", smtp);
                modificarNodoXml(node, "email_Port", port);
                modificarNodoXml(node, "email_EnableSsl", newSsl);
            }

            xmlDocument.Save(ConfigurationManager.AppSettings["RutaWSConfig"]);
        }

        private void modificarNodoXml(XmlNode node, string key, string value)
        {
            if(node.Attributes["key"].Value.Equals(key))
                node.Attributes["value"].Value = value;
        }

        #region Eventos

        /// <summary>
        /// Only Yes proceeds; No and Cancel both leave everything unchanged, and a failed
        /// validation writes nothing.
        /// </summary>
        private void zbGuardar1_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("¿Seguro que desea guardar los datos?", "Confirmación",
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                CargarPropiedades();
                if(validarCampos()){
                    modificarXml();
                    MessageBox.Show("Los datos se han guardado de forma exitosa", "Proceso exitoso",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void zbRestablecer1_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("¿Seguro que desea reestablecer los datos?\nNo podrá recuperar los cambios realizados", "Confirmación",
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // Rereads the file from disk, so edits that were never saved are lost from both
                // the document and the boxes; if the reload fails, LoadData ends the application.
                xmlDocument = instanceDocumentXML();
                LoadData();
                MessageBox.Show("Los datos se reestablecieron de forma exitosa", "Proceso exitoso",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Clears the placeholder on entry so typing starts in an empty box.
        /// </summary>
        private void onFocusInCc(object sender, EventArgs e)
        {
            string text = this.zTxtCc.Text;
            if(text.Equals(PLACEHOLDERCC)){
                this.zTxtCc.Text = string.Empty;
            }
        }

        /// <summary>
        /// Restores the placeholder when the box is left empty, which is what keeps an empty CC
        /// saved as an empty string.
        /// </summary>
        private void onFocusLeaveCc(object sender, EventArgs e)
        {
            string text = this.zTxtCc.Text;
            if (text.Equals(string.Empty))
            {
                this.zTxtCc.Text = PLACEHOLDERCC;
            }
        }

        #endregion
    }
}
