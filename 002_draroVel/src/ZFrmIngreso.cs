/*
 * Runs the login window: it lists the saved connections in the company combo box, and when the
 * user enters it decodes the encrypted app.config and opens the database connection that matches
 * the selected entry. It then validates the user either by hashed user name and password or, when
 * the selected connection is in ZIM mode, through the identity manager. Afterwards it loads system
 * parameters and the user's actions, optionally checks the version against the database, hides
 * itself and shows _form_inicio. The bitEstadoZim flag ties the pieces together: conexion_zim sets
 * it from the combo text, it decides which fields are visible, and login reads it to pick the
 * validation branch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Zeus.IdentityManager.Api;
using draroVel.zForms;
using System.Linq;
using System.Xml;
using draroVel.Clases;
using Arquitectura.Framework.Data;
using draroVel.zForms.AdmonDelSistema;

namespace draroVel
{
    public partial class zFrmIngreso : Form
    {
        // Forma para conexion
        FrmConexion formaConexion = new FrmConexion(string.Empty, string.Empty);
        /// <summary>
        /// Path of the encrypted connection file that Login_Validate decodes; its appSettings
        /// children must stay in the same order as the combo entries.
        /// </summary>
        private String rutaAppConfig = Application.StartupPath + "\\app.config";
        /// <summary>
        /// Default application name; it is passed to FrmConexion and copied into
        /// ZeusZIM.ZIM.strAplicacionConexion on login.
        /// </summary>
        private string nombreAppZeus = "Zeus®";

        private Bitmap MyImage;
        /// <summary>
        /// Never assigned in this class, so it has to be set from outside before a successful login
        /// reaches the Show call in Login_Validate.
        /// </summary>
        public zFormInicio _form_inicio;
        public ISqlDatabase IDatabase;
        public AppDatabase Database;
        private String[] rutas = new String[] { Application.StartupPath, Application.StartupPath + "\\app.config" };
        private string version = string.Empty;
        private ValidacionIngreso validacionIngreso;
        /// <summary>
        /// Read by Login_Validate after the user is validated; when true, an empty Version stops
        /// the login.
        /// </summary>
        private Boolean validarVersion;

        /// <summary>
        /// True when the selected connection is in ZIM mode; conexion_zim recalculates it whenever
        /// the combo text changes.
        /// </summary>
        public bool bitEstadoZim;
        public String strAplicacionZim = "";
        public bool isZIM;

        /// <summary>
        /// Constructor de Zeus Login
        /// </summary>
        public zFrmIngreso()
            : base()
        {
            InitializeComponent();

            // Needs the controls from InitializeComponent, since it replaces the form icon.
            this.configurarVentanaSegunModo();

            ZArchivoConfiguracion.crearXMLBlanco();
            // crearXMLBlanco runs first, so the configuration helper is called before any
            // connections are read and listed.
            this.cargarConexiones();
        }

        [Category("ZPropiedades")]
        [Description("Especifica la versión del aplicativo.")]
        public String Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        [Category("ZPropiedades")]
        [Description("Especifica si se validará la versión del aplicativo.")]
        public Boolean ValidarVersion
        {
            get { return this.validarVersion; }
            set { this.validarVersion = value; }
        }

        [Category("ZPropiedades")]
        [Description("Especifica el tipo de validación de usuario que realizara el sistema.")]
        public ValidacionIngreso ValidacionIngreso
        {
            get { return this.validacionIngreso; }
            set { this.validacionIngreso = value; }
        }

        [Category("ZPropiedades")]
        [Description("Especifica la imagen para el formulario de Ingreso")]
        public Bitmap Imagen_inicio
        {
            get { return MyImage; }
            set
            {
                MyImage = value;
                // Stretching makes any bitmap fill the fixed-size picture box at the top of the
                // form.
                this.Imagen.SizeMode = PictureBoxSizeMode.StretchImage;
                this.Imagen.Image = value;
            }
        }

        [Category("ZPropiedades")]
        [Description("Especifica el nombre y la version de la aplicación como se mostrará en la ventana de inicio (Ej: 'Zeus CRM. Versión 1.0.0').")]
        public String NombreApp_Version
        {
            get { return this.zlblVersion.Text; }
            set { this.zlblVersion.Text = value; }
        }

        [Category("ZPropiedades")]
        [Description("Especifica el nombre del aplicativo que se agregará en las conexiones a la base de datos (Ej: 'ZeusCRM®').")]
        public String NombreAppZeus
        {
            get { return this.nombreAppZeus; }
            set { this.nombreAppZeus = value; }
        }

#region Metodos

        private void aplicarIdioma()
        {
            this.zLabel1.Text = Aplicacion.obtenerTraduccion("Usuario");
            this.zLabel2.Text = Aplicacion.obtenerTraduccion("Contraseña");
            this.Text = Aplicacion.obtenerTraduccion("IngresoaSistema");
        }
 
        /// <summary>
        /// Realiza Validacion de Login
        /// </summary>
        /// <param name="ds_login"></param>
        /// <param name="ds_password"></param>
        protected void Login_Validate(String ds_login, String ds_password)
        {
            try
            {

                // Also stops the login when no connection file produced entries, because the combo
                // selection is then -1.
                if (zComboBox1.SelectedIndex < 0)
                {
                    //Mostrar mensaje de error
                    MessageBox.Show(Aplicacion.obtenerTraduccion("ErrorSeleccionarEmpresa"), "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                String encryptedText = File.ReadAllText(rutaAppConfig);
                XmlDocument docAppConfig = new XmlDocument();
                // The file holds the XML encoded, so it is decoded before parsing; a decode or
                // parse failure lands in the catch below as a message box.
                docAppConfig.LoadXml(IniCryptClass.Decode(encryptedText, false));

                // The combo index is used directly as the child index under
                // configuration/appSettings, so entry 2 in the combo reads the third child node
                // for its key and its connection string.
                string strNodoSeleccionado = docAppConfig.SelectSingleNode("configuration/appSettings").ChildNodes[zComboBox1.SelectedIndex].Attributes["key"].Value.ToString();
                string strConexionSeleccionada = docAppConfig.SelectSingleNode("configuration/appSettings").ChildNodes[zComboBox1.SelectedIndex].Attributes["value"].Value.ToString();
                string strSeguridadSeleccionada = "";

                // The seguridad child is optional; without it an empty security string is saved.
                if (docAppConfig.SelectSingleNode("configuration/appSettings").ChildNodes[zComboBox1.SelectedIndex].SelectSingleNode("seguridad") != null)
                    strSeguridadSeleccionada = docAppConfig.SelectSingleNode("configuration/appSettings").ChildNodes[zComboBox1.SelectedIndex].SelectSingleNode("seguridad").Attributes["value"].Value.ToString();

                ZeusZIM.ZIM.strEmpresaConexion = zComboBox1.getValor().ToString();
                ZeusZIM.ZIM.strAplicacionConexion = this.nombreAppZeus;

                Database = new AppDatabase(strConexionSeleccionada);
                IDatabase = (ISqlDatabase)Database;
                // The connection, its node key and its security value are stored before login
                // runs, because login queries through Database.
                Database.SaveConnection();
                Database.SaveConnectionNode(strNodoSeleccionado);
                Database.SaveSecurityConnection(strSeguridadSeleccionada);

                // Login
                Boolean swtLogin = false;
                Boolean swtReturn = false;

                // Repeats login until it reports success; a login error sets swtReturn so the
                // method leaves with the form still visible.
                while (!swtLogin)
                {
                    swtLogin = login(ref swtReturn);
                    if (swtReturn)
                        return;
                }

                // Runs only after login has stored the current user, which setAccionesUsuario
                // reads for its id.
                Aplicacion.setParametrosSistema();
                setAccionesUsuario();

                //Si debe de validar la version, ejecuto el metodo para hacer la validacion.
                if (validarVersion)
                {
                    if (String.IsNullOrEmpty(version))
                    {
                        MessageBox.Show("Debe especificar una versión para este Exe.", "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The stored procedure compares the given version with the database; a
                    // Respuesta of "0" ends the login, optionally after showing the changed
                    // objects.
                    Dictionary<string, object> respuesta = AppDatabase.ZeusFW_Global_Method("ZeusFW_Verificar_Version", "@ds_version:varchar", version).GetRow();
                    if (respuesta["Respuesta"].ToString().Equals("0"))
                    {
                        if (MessageBox.Show("Se han hecho modificaciones en la estructura de la base de datos. Desea ver los cambios?", "Base alterada", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            FrmObjetosBaseDatos frmObjetosDB = new FrmObjetosBaseDatos();
                            frmObjetosDB.ShowDialog();
                        }
                        return;
                    }
                }

                // Reached only on full success; the login form is hidden, not closed, so
                // mostrarLogin can show it again.
                this.Visible = false;
                this._form_inicio.Show();

            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private Boolean login(ref Boolean swtReturn)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            string login = "";
            string contraseña = "";

            // Credentials from the text boxes are used only outside ZIM mode; in ZIM mode those
            // boxes are hidden and the identity manager supplies the user.
            if (!bitEstadoZim)
            {
                login = Txtusuario.Text;
                contraseña = Txtcontrasena.Text;
                String passw = string.Empty;
                // Framework hashes with MD5 and ZeusHoteles uses the hotel encryption; any other
                // value leaves passw empty and it is sent that way.
                switch (this.validacionIngreso)
                {
                    case ValidacionIngreso.Framework:
                        ClassMD5 encryptMD5 = new ClassMD5();
                        passw = encryptMD5.getMd5(contraseña);
                        break;
                    case ValidacionIngreso.ZeusHoteles:
                        passw = Aplicacion.encriptarHoteles(contraseña);
                        break;
                }
                list = Database.ZeusFW_Users_Login_Validate(login, passw).GetRow();
                object objError;
                // A ds_error column in the returned row marks a failed login: the message is shown
                // and swtReturn tells Login_Validate to stop.
                if (list.TryGetValue("ds_error", out objError))
                {
                    MessageBox.Show((string)objError, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    swtReturn = true;
                    return false;
                }
            }
            else //zim
            {
                // The form is hidden while the identity manager connects.
                this.Visible = false;
                try
                {
                    ZeusZIM.ZIM.isZIM = true;
                    ZeusZIM.ZIM.strAplicacionZim = strAplicacionZim;
                    ZeusZIM.ZIM.getInformacionZIM();
                    try
                    {
                        ZeusZIM.ZIM.ZeusIdentityManager.Configure(
                            ZeusZIM.ZIM.URL,
                            ZeusZIM.ZIM.Realm,
                            ZeusZIM.ZIM.Client,
                            ZeusZIM.ZIM.Code
                        );
                    }
                    catch (Exception ex)
                    {
                        // Configuration and reconnection failures are rethrown as
                        // ArgumentException with the same message, so Login_Validate's catch shows
                        // them.
                        throw new ArgumentException(ex.Message);
                    }

                    if (!ZeusZIM.ZIM.Reconectar(false))
                    {
                        MessageBox.Show("Usted no se encuentra autorizado.", "Northwind Software", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception ex)
                {
                    throw new ArgumentException(ex.Message);
                }

                IUserInfo MyUserInfo = ZeusZIM.ZIM.MyUserInfo;
                if (MyUserInfo.Aplications == null)
                {
                    this.Close();
                }

                // Checks that the user's application list grants this application before any
                // database user is written.
                Boolean autorizar = ZeusZIM.ZIM.validar_aplicacion_zim(MyUserInfo);

                if (!autorizar)
                {
                    MessageBox.Show("Usted no se encuentra autorizado.", "Northwind Software", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                //Setear los valores en pantalla
                Txtusuario.Text = MyUserInfo.Username;
                // Creates or updates the database user from the identity data before validation,
                // so the ZIM login query below can find the user.
                crearUsuario(MyUserInfo);

                list = Database.ZeusFW_Users_Login_ValidateZIM(MyUserInfo.Username, "", "1").GetRow();
            }
            // Both branches end here; the returned row becomes the current user that
            // setAccionesUsuario and later code read.
            Aplicacion.setUsuarioActual(list);

            return true;
        }

        private void crearUsuario(IUserInfo MyUserInfo)
        {
            // Role and profile ids are resolved separately; either becomes 0 when no matching name
            // is found.
            short role = verificar_roles(MyUserInfo.Roles, "checkRoles");
            short perfil = verificar_roles(MyUserInfo.Roles, "checkPerfiles");

            // Calls the user procedure with operation "U", updater id 1 and an empty password,
            // filling login and code from the user name.
            AppDatabase.ZeusFW_Global_Method("ZeusFW_spUsuarios",
                "@op:varchar", "U",
                "@id_usuario_actualizador:int", 1,
                "@ds_password:varchar", "",
                "@id_role:int", role,
                "@id_perfil:int", perfil,
                "@ds_login:varchar", MyUserInfo.Username,
                "@ds_direccion:varchar", "",
                "@ds_email:varchar", MyUserInfo.Email,
                "@ds_nombre:varchar", MyUserInfo.GivenName,
                "@ds_codigo:varchar", MyUserInfo.Username,
                "@ds_telefono:varchar", "").GetToData();
        }

        private short verificar_roles(string[] arrRoles, string tipo)
        {
            // OBTENGO EL NOMBRE DEL ROL QUE TIENE EL USUARIO ACTUAL
            string nombreRoleActual = this.getRoles(arrRoles, tipo);
            //rol checkRoles
            //perfil checkPerfiles

            // OBTENGO TODOS LOS ROLES DE ZIM
            System.Data.DataSet roles_zim = AppDatabase.ZeusFW_Global_Method("ZeusFW_spUsuarios", "@op:varchar", tipo).GetToData();

            // EN EL PRIMER RESULSET ESTA LA INFO DE LOS ROLES DE ZIM
            if (roles_zim.Tables.Count > 0)
            {
                DataTable roles = roles_zim.Tables[0];

                // RECORRO LOS ROLES EN EL RESULTSET EN ORDEN HASTA ENCONTRAR EL NOMBRE DEL ROL ACTUAL
                if (roles.Rows.Count > 0)
                {
                    // Column 1 holds the name and column 0 the id; the first row whose upper-cased
                    // name equals the user's role wins, and if none matches the method returns 0.
                    foreach (DataRow item in roles.Rows)
                    {
                        // SI EL ACTUAL LLEGO A SER ENCONTRADO RETORN EL ID ACTUAL
                        if (item[1].ToString().ToUpper().Equals(nombreRoleActual))
                        {
                            return Convert.ToInt16(item[0].ToString());
                        }
                    }
                }
            }

            return 0;
        }

        private string getRoles(string[] arrRoles, string strTipo)
        {
            String rol = "";
            // Maps the lookup type to the tag searched inside each role string; any other type is
            // searched as given.
            switch (strTipo)
            {
                case "checkRoles":
                    strTipo = "ROL";
                    break;
                case "checkPerfiles":
                    strTipo = "PERFIL";
                    break;
            }
            foreach (string role in arrRoles)
            {
                int indice = role.IndexOf(strTipo);
                // Only a match after the first character counts. For "app.ROL.Admin" and tag ROL,
                // IndexOf gives 4, the substring is "ROL.Admin" and removing "ROL." returns
                // "Admin".
                if (indice > 0)
                {
                    rol = role.Substring(indice, role.Length - indice);
                    return rol.Replace(strTipo + ".", "");
                }
            }
            return rol;
        }

        /// <summary>
        /// carga las conexiones del XML
        /// </summary>
        protected void cargarConexiones()
        {
            try
            {
                //Limpiar conexiones cargadas
                zComboBox1.SelectedIndex = -1;
                zComboBox1.Items.Clear();

                //Cargar Conexiones
                if (ZArchivoConfiguracion.existenConexiones())
                {
                    foreach (String c in ZArchivoConfiguracion.getConexiones())
                    {
                        this.zComboBox1.Items.Add(c);
                    }
                    // "Crear Nueva..." is always the last item; selecting it opens the
                    // new-connection dialog in zComboBox1_SelectedIndexChanged.
                    this.zComboBox1.Items.Add("Crear Nueva...");
                    // Count minus 2 selects the last real connection: with 3 connections there are
                    // 4 items and index 2 is chosen, so the new-connection dialog does not open.
                    this.zComboBox1.SelectedIndex = zComboBox1.Items.Count - 2;
                    // Every reload, including each activation, clears the typed password.
                    this.Txtcontrasena.ResetText();
                }
                else
                {
                    // With no connections only the create entry is added and nothing is selected,
                    // so Login_Validate refuses to log in.
                    this.zComboBox1.Items.Add("Crear Nueva...");
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Mostrar ventana de inicio
        /// </summary>       
        public void mostrarLogin()
        {
            // Shows the hidden login form again, for example after the start form has been left.
            this.Visible = true;
            if (zComboBox1.Items.Count == 0)
            {
                this.zComboBox1.Items.Add("Crear Nueva...");
            }
            else
            {
                // Reselects the last real connection; with only "Crear Nueva..." listed, Count
                // minus 2 is -1, which clears the selection.
                this.zComboBox1.SelectedIndex = zComboBox1.Items.Count - 2;
            }
        }

        protected void setAccionesUsuario()
        {
            // Requires a current user, so it only runs after login has succeeded.
            String id_usuario = Aplicacion.getUsuarioActual()["id_usuario"].ToString();
            System.Data.DataSet ds = AppDatabase.ZeusFW_Global_Method("ZeusFW_spUsuarios", "@op:varchar", "getAccionesUsrActual", "@id_usuario:int", id_usuario).GetToData();
            List<string> Lista = new List<string>();

            // The first column of each row in the first result table is taken as an action name.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                Lista.Add(ds.Tables[0].Rows[i][0].ToString());
            }

            Aplicacion.setAccionesUsuarioActual(Lista);
        }
#endregion

#region Eventos

        /// <summary>
        /// Evento del Boton Entrar & Click
        /// </summary>
        /// <param name="sender">Recibe la referencia del boton</param>
        /// <param name="e">Recibe un Event Args</param>
        public void cmdEntrar_Click(Object sender, EventArgs e)
        {
            Login_Validate(Txtusuario.Text, Txtcontrasena.Text);
            // Copies the ZIM flag to Aplicacion after the attempt, whether or not the login
            // succeeded.
            Aplicacion.isZim = this.bitEstadoZim;
        }

        /// <summary>
        /// Evento del Boton Cancelar & Click
        /// </summary>
        /// <param name="sender">Recibe la referencia del boton</param>
        /// <param name="e">Recibe un Event Args</param>
        private void cmdCancelar_Click(Object sender, EventArgs e)
        {

            this.Close();

        }
        private void zComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the last item, the create entry, triggers this; the ZIM flag is refreshed
            // before the dialog opens.
            if (zComboBox1.SelectedIndex == zComboBox1.Items.Count - 1)
            {
                this.conexion_zim();
                String encryptedText = File.ReadAllText(rutaAppConfig);
                formaConexion = new FrmConexion(string.Empty, this.nombreAppZeus);
                formaConexion.ShowDialog();
                // Reloading afterwards picks up the connection just created and selects the last
                // real one.
                this.cargarConexiones();
            }
        }

        private void zFrmIngreso_Activated(object sender, EventArgs e)
        {
            this.Txtusuario.Select();
            // Reloads the connection list on each activation, so changes made in the connection
            // dialogs appear when the user returns.
            this.cargarConexiones();
        }

        private void zFrmIngreso_Load(object sender, EventArgs e)
        {
            this.Txtusuario.Select();
            // Sets the ZIM mode and field visibility for the connection selected when the form
            // first loads.
            this.conexion_zim();
        }

        private void zLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (zComboBox1.SelectedIndex < 0)
            {
                //Mostrar mensaje de error
                MessageBox.Show(Aplicacion.obtenerTraduccion("ErrorSeleccionarEmpresa"), "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Opens the connection editor for the selected entry, passing its combo value as the
            // connection name.
            FrmConexion formaEdicion = new FrmConexion(zComboBox1.getValor().ToString(), this.nombreAppZeus);

            formaEdicion.ShowDialog();
        }

        private void conexion_zim()
        {
            // The mode is decided from the combo's visible text, so it follows both selection and
            // text changes.
            this.bitEstadoZim = ZArchivoConfiguracion.isZim(zComboBox1.Text);
            zLabel1.Visible = !this.bitEstadoZim;
            Txtusuario.Visible = !this.bitEstadoZim;
            zLabel2.Visible = !this.bitEstadoZim;
            Txtcontrasena.Visible = !this.bitEstadoZim;
        }

        private void zComboBox1_TextChanged(object sender, EventArgs e)
        {
            this.conexion_zim();
        }
        #endregion

        private void configurarVentanaSegunModo(nmModoOperacion modoOperacion)
        {
            // The BRIDEVIK mode uses its own icon; every other mode uses the default icon.
            if (modoOperacion == nmModoOperacion.BRIDEVIK)
                this.Icon = Properties.Resources.SIESAICO_AZUL;
            else
                this.Icon = Properties.Resources.ZEUSICO;
        }

        private void configurarVentanaSegunModo()
        {
            this.configurarVentanaSegunModo(Configuracion.ModoOperacion);
        }
    }
}
