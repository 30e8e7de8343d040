/*
 * An invisible form that runs the identity-manager login and hands the result back to the static
 * ZIM class. Construction resets its own settings and subscribes a new client's events. On Load,
 * ZIM_Login copies ZIM's settings in, builds and configures a new client, starts the login and
 * copies the settings and client back. When the login completes, the handler stores the user info,
 * saves the refresh token if the user has applications, and closes the form, which ends the modal
 * ShowDialog in ZIM.Reconectar. ValidateToken is a separate path that checks a token against
 * explicitly given settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zeus.IdentityManager.Api;
using Zeus.IdentityManager;
using System.Data.SqlClient;
using System.Threading;

namespace ZeusZIM
{
    public class zFrmZim : System.Windows.Forms.Form
    {
        #region propiedades zim
        public long Iden { get; set; }
        public bool ZIM_XML { get; set; }
        public bool Enabled { get; set; }

        private string url;
        /// <summary>
        /// The setter stores the value as given, and the getter decodes it with flag false on every
        /// read. Configure and asignar_objZIM use the raw field, not this property.
        /// </summary>
        public string URL { get { return draroVel.Clases.IniCryptClass.Decode(url, false); } set { url = value; } }

        private string url_Vault;
        public string URL_Vault { get { return draroVel.Clases.IniCryptClass.Decode(url_Vault, false); } set { url_Vault = value; } }
        
        /// <summary>
        /// The public raw counterpart of Code; Configure and the copy back to ZIM use this field
        /// rather than the decoding Code getter.
        /// </summary>
        public string code { get; set; }
        public string Code { get { return draroVel.Clases.IniCryptClass.Decode(code, false); } set { code = value; } }
        
        public string Realm { get; set; }
        public string Client { get; set; }
        public string ZIM_Profile { get; set; }
        public string ZIM_Role { get; set; }
        public string[] ZIM_Roles { get; set; }
        public string[] ZIM_RolesArray { get; set; }
        //
        public long AppType { get; set; }
        public string AppTypeStr
        {
            get
            {
                return "Zeus";
            }
        }

        public IUserInfo MyUserInfo { get; set; }

        public string strAplicacionZim { get; set; }
        public bool isZIM { get; set; }
        public IZeusOidcClient ZeusIdentityManager;
        private bool bitCargar_informacion = true;
        #endregion

        public zFrmZim()
        {
            cargar();
        }

        public zFrmZim(bool bitCargar_informacion)
        {
            this.bitCargar_informacion = bitCargar_informacion;
            cargar();
        }


        private void cargar()
        {
            isZIM = true;
            // Also sets the application-wide Aplicacion.isZim, so just constructing this form
            // marks the process as using ZIM.
            draroVel.Aplicacion.isZim = true;
            // Make us invisible
            this.Opacity = 0.0;
            this.ShowInTaskbar = false;
            // Reset ZIM custom properties
            ZIM_Roles = new string[0];
            ZIM_RolesArray = new string[0];
            // Make sure that all properties are resetted
            ResetProperties();
            // Create ZIM Object and its asociated events
            ResetZIMObject();
            // Setting Aplicacion de Zim.
            strAplicacionZim = string.IsNullOrEmpty(strAplicacionZim) ? ZIM.strAplicacionZim : strAplicacionZim;
            

            // Login starts only when the form loads, that is, on Show or ShowDialog, not at
            // construction.
            this.Load += new System.EventHandler(this.ZIM_Load);
        }

        private void ZIM_Load(object sender, EventArgs e)
        {
            try
            {

                // The static name is filled from the form only when it is empty, so an existing
                // static value wins. The form's own value was itself copied from the static one in
                // cargar.
                ZIM.strAplicacionZim = string.IsNullOrEmpty(ZIM.strAplicacionZim) ? strAplicacionZim : ZIM.strAplicacionZim;

                if(!ZIM_Login())
                    return;

                this.Focus();
                this.Activate();
                this.TopMost = true;
                this.BringToFront();
            }
            catch (Exception ex)
            {
                // Any failure is shown in an information box and the form is closed, so ShowDialog
                // returns possibly without MyUserInfo being set.
                MessageBox.Show(ex.Message, "Zeus Identity Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }


        /// <summary>
        /// The order matters. Settings must be copied from ZIM before Configure uses them, and the
        /// client built here is the one asignar_objZIM publishes to ZIM. The Enabled declared on
        /// this class hides Control.Enabled, so setting it to false does not disable the form, and
        /// ZIM.Enabled ends up false after each login through here.
        /// </summary>
        public bool ZIM_Login()
        {
            try
            {
                getInformacionZIM_objZIM();
                // Create ZIM Object and its asociated events
                ResetZIMObject();
                //
                ZIMObject_Configure();
                //
                Enabled = false;
                // Oidc Login
                ZIMObject_Login();
                //asignar la informacion del objeto zim.
                asignar_objZIM();
                return true;
            }
            catch (Exception Ex)
            {
                throw new ArgumentException(Ex.Message);
            }
        }


        /// <summary>
        /// Reset the ZIM Properties.
        /// </summary>
        public void ResetProperties()
        {
            // Goes through the property setters, so the url and code backing fields become empty
            // strings.
            AppType = 0;
            Client = "";
            Code = "";
            Enabled = false;
            Iden = 0;
            Realm = "";
            URL = "";
            ZIM_XML = false;
            ZIM_Profile = "";
            ZIM_Role = "";
            ZIM_Roles = new string[0];
            ZIM_RolesArray = new string[0];
        }

        /// <summary>
        /// Restart the ZIM Object and its events.
        /// </summary>
        public void ResetZIMObject()
        { 
            // Subscribes the three events on the new instance only; earlier clients keep their own
            // subscriptions.
            ZeusIdentityManager = new ZeusOidcClient();
            ZeusIdentityManager.OnAccountWindowClosed += new AccountWindowClosed(ZeusIdentityManager_OnAccountWindowClosed);
            ZeusIdentityManager.OnLoginCompleted += new LoginCompleted(ZeusIdentityManager_OnLoginCompleted);
            ZeusIdentityManager.OnLogoutCompleted += new LogoutCompleted(ZeusIdentityManager_OnLogoutCompleted);
        }

        /// <summary>
        /// Configure the Identity Manager's Object.
        /// </summary>
        public void ZIMObject_Configure()
        {
            try
            {
                // Passes the raw url and code fields, which hold the values copied from ZIM, not
                // the decoding URL and Code getters.
                ZeusIdentityManager.Configure(url, Realm, Client, code);
            }
            catch (Exception ex)
            {
               throw  new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Subscribe the Zeus IDentity Manager Object's Login_Event.
        /// </summary>
        public void ZIMObject_Login()
        {
            ZeusIdentityManager.Login();
        }

        /// <summary>
        /// Subscribe the Zeus Identity Manager Object's RegisterEvents_Event.
        /// </summary>
        /// <paramref name="events">Type a IZeusOidcClientEvents object that contains the Identity Manager's Events.</paramref>
        public void ZIMObject_RegisterEvents(IZeusOidcClientEvents events) { ZeusIdentityManager.RegisterEvents(events); }


        /// <summary>
        /// Records the user info the account window reports, without closing the form.
        /// </summary>
        private void ZeusIdentityManager_OnAccountWindowClosed(IUserInfo userInfo)
        {
            MyUserInfo = userInfo;
        }

        private void ZeusIdentityManager_OnLoginCompleted(IUserInfo userInfo)
        {
            // Is needed to control potential processes outside the main thread that will need the ZIM TokenAccess, so that,
            // will not throw the exception: Corss-Thread operation not valid.
            MyUserInfo = userInfo;
            // If the user has no application list, no refresh token is saved, and ZIM.Reconectar
            // then exits the process when it sees that list missing.
            if (MyUserInfo.Aplications != null)
            {
                ZIM.RefreshToken = this.ZeusIdentityManager.GetTokenAccess().RefreshToken;
            }
            // This is a static Control property, so it turns off cross-thread checks for every
            // control in the process, not just this form.
            CheckForIllegalCrossThreadCalls = false;

            this.Close();
        }

        private void ZeusIdentityManager_OnLogoutCompleted()
        {
        }


        ///<summary>
        /// Método encargado de validar el token de Zeus Vault enviado.
        /// </summary>
        ///<param> string strToken: Token Zeus Vault. </param>
        /// <returns>true / false</returns>
        public bool ValidateToken(string strToken, string strServerUrl, string strRealm, string strClientId, string strClientSecret)
        {
            //Se configuran las credenciales para validar la session de zeus vault

            ZeusIdentityManager = new ZeusOidcClient();
            // Replaces the form's client with one configured from the arguments, so later calls on
            // this form use these settings.
            ZeusIdentityManager.Configure(strServerUrl, strRealm, strClientId, strClientSecret);
            IAccessToken objAccess = ZeusIdentityManager.LoginToken(strToken);

            // A null token and an empty token both count as invalid; only a non-empty token loads
            // MyUserInfo.
            if (objAccess.Token == null)
            {
                return false;
            }
            if (objAccess.Token.Equals(""))
            {
                return false;
            }
            MyUserInfo = ZeusIdentityManager.UserInfoToken(objAccess);
            return true;
        }

        public void SearchZIMInfo()
        {
        }
        #region Funciones extras ZIM
        /// <summary>
        /// Publishes the form's state to ZIM. url, url_Vault and code are copied as stored, without
        /// going through the decoding getters.
        /// </summary>
        private void asignar_objZIM()
        {
            ZIM.Iden = this.Iden;
            ZIM.ZIM_XML = this.ZIM_XML;
            ZIM.Enabled = this.Enabled;
            ZIM.URL = this.url;
            ZIM.URL_Vault = this.url_Vault;
            ZIM.Code = this.code; 
            ZIM.Realm = this.Realm;
            ZIM.Client = this.Client;
            ZIM.ZeusIdentityManager = this.ZeusIdentityManager;

            ZIM.strAplicacionZim = this.strAplicacionZim;
            ZIM.isZIM = this.isZIM;
        }

        private void getInformacionZIM_objZIM()
        {
            this.Iden = ZIM.Iden;
            this.ZIM_XML = ZIM.ZIM_XML;
            this.Enabled = ZIM.Enabled;
            this.url = ZIM.URL;
            this.url_Vault = ZIM.URL_Vault;
            this.code = ZIM.Code;
            this.Realm = ZIM.Realm;
            this.Client = ZIM.Client;
            this.ZeusIdentityManager = ZIM.ZeusIdentityManager;

            this.strAplicacionZim = ZIM.strAplicacionZim;
            this.isZIM = ZIM.isZIM;

        }
        #endregion

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            try
            {
                this.ClientSize = new System.Drawing.Size(284, 261);
                this.Name = "frmZim";
                this.Load += new System.EventHandler(this.frmZim_Load);
                this.ResumeLayout(false);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }

        }
        #endregion

        private void frmZim_Load(object sender, EventArgs e)
        {



        }


}
}
