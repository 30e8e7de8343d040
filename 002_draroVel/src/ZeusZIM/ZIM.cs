/*
 * Holds the process-wide identity-manager session in static members: settings loaded through the
 * SpZIM procedure, the client object, the refresh token and the signed-in user. getInformacionZIM
 * reads the configuration row and decodes its encoded fields, and setInformacionZIM writes them
 * back encoded. The vault helpers validate the token and call LoginToken with the stored refresh
 * token. If no access token is available, they show the login form through Reconectar before
 * calling the key vault. Every method rewraps failures as ArgumentException carrying only the
 * original message.
 */
using System;
using System.Data;
using System.Linq;
using Zeus.IdentityManager.Api;
using System.Windows.Forms;
using draroVel;
using draroVel.Clases;

namespace ZeusZIM
{
    public class ZIM
    {
        public static string URL;
        public static string URL_Vault;
        public static long Iden { get; set; }
        public static bool ZIM_XML { get; set; }
        public static bool Enabled { get; set; }
        public static string strEmpresaConexion;
        public static string strAplicacionConexion;
        // Zim Properties
        public static string Code { get; set; }
        public static string Realm { get; set; }
        public static string Client { get; set; }
        public static IZeusOidcClient ZeusIdentityManager { get; set; }
        public static string RefreshToken { get; set; }
        public static string strAplicacionZim { get; set; }
        public static bool isZIM { get; set; }
        public static IUserInfo MyUserInfo { get; set; }

        /// <summary>
        /// Needs ZeusIdentityManager to be set first, by getInformacionZIM or by a login through
        /// zFrmZim. Rewrapping keeps only the message and drops the original exception type and
        /// stack trace.
        /// </summary>
        public static bool setCreateRol(string strValor)
        {
            
            try
            {
                return ZeusIdentityManager.CreateRole(strValor);
            }
            catch(Exception Ex)
            {
                throw new ArgumentException(Ex.Message);
            }
        }

        public static string getVaultEncrypt(string strValor)
        {
            try
            {
                ZIM.ZeusIdentityManager.ValidateToken();
                var Access = ZIM.ZeusIdentityManager.GetTokenAccess();
                // Access was read before this LoginToken call, so the null check below sees the
                // token as it stood before it.
                ZIM.ZeusIdentityManager.LoginToken(RefreshToken);
            
                if (Access.Token == null)
                {
                    // Opens the login form modally. A user whose application list lacks
                    // strAplicacionZim ends up with the permission error.
                    if (!Reconectar(true))
                    {

                        throw new ArgumentException("No tiene permisos para acceder a esta aplicación.");
                    }
                    Access = ZIM.ZeusIdentityManager.GetTokenAccess();
                   
                }

                string Token = Access.Token;

                string strResult;
                string Error;

                // Error is checked by substring: any text containing lowercase "error" makes the
                // call throw, with strResult as the message.
                ConnectKeyVault.General.encrypt(URL_Vault, Client, Token, strValor, out strResult, out Error);

                if (Error.ToString().Contains("error"))
                    throw new ArgumentException(strResult);

                return strResult;
            }
            catch(Exception Ex)
            {
                throw new ArgumentException(Ex.Message);
            }

            

        }

        public static string getVaultDecrypt(string strValor)
        {
            try
            {
                ZIM.ZeusIdentityManager.ValidateToken();
                var Access = ZIM.ZeusIdentityManager.GetTokenAccess();
                ZIM.ZeusIdentityManager.LoginToken(RefreshToken);
                
                // Mirrors getVaultEncrypt, including reading Access before LoginToken.
                if (Access.Token == null)
                {
                  
                    if (!Reconectar(true))
                    {
                        throw new ArgumentException("No tiene permisos para acceder a esta aplicación.");
                    }
                    Access = ZIM.ZeusIdentityManager.GetTokenAccess();
                }

                string Token = Access.Token;

                string strResult;
                string Error;

                ConnectKeyVault.General.decrypt(URL_Vault, Client, Token, strValor, out strResult, out Error);

                // Unlike encrypt, this message includes the vault URL along with the returned
                // text.
                if (Error.ToString().Contains("error"))
                    throw new ArgumentException("Error al conectar el KeyCloud: "+URL_Vault+" | Error: "+strResult);

                return strResult;
            }
            catch (Exception Ex)
            {
                throw new ArgumentException(Ex.Message);
            }



        }

        /// <summary>
        /// Shows zFrmZim modally and takes the user info it collected. If that info has no
        /// application list, the process ends with exit code 1. Otherwise the result tells whether
        /// strAplicacionZim is among the user's applications. If the form closed without any user
        /// info, reading Aplications throws, and the error comes back as ArgumentException.
        /// </summary>
        public static bool Reconectar(bool bitCargar_informacion = true)
        {
            try
            {
                zFrmZim FrmZim = new zFrmZim(bitCargar_informacion);
                FrmZim.ShowDialog();
                MyUserInfo = FrmZim.MyUserInfo;
                if (MyUserInfo.Aplications == null)
                    Environment.Exit(1);
                if (!validar_aplicacion_zim(MyUserInfo))
                    return false;

                return true;
            }
            catch(Exception Ex)
            {
                throw new ArgumentException(Ex.Message);
            }
        }

        public static bool validar_aplicacion_zim(IUserInfo myUserInfo)
        {
            // Uses an exact, case-sensitive comparison, and an empty list gives false.
            foreach (string aplicacionvalidar in myUserInfo.Aplications)
            {
                if (aplicacionvalidar.Equals(strAplicacionZim))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Procedimiento encargado de obtener un reistro de la tabla ZimConfig.
        /// </summary>
        public static void getInformacionZIM()
        {
            System.Data.DataSet dsDatos = new System.Data.DataSet();
            System.Data.DataTable dtbtabla = new System.Data.DataTable();

            try
            {
                // Sends Op "SConfig" and Client strAplicacionZim as plain name and value pairs.
                // ZeusFW_Global_Method therefore takes its fallback path and only adds type
                // suffixes where they are missing.
                dsDatos = AppDatabase.ZeusFW_Global_Method("SpZIM", new object[] { "@Op:varchar", "SConfig", "@Client:varchar", strAplicacionZim }).GetToData();
                // If no table comes back, nothing is loaded and no error is raised. A table with
                // no rows throws below.
                if (dsDatos.Tables.Count > 0)
                {
                    dtbtabla = dsDatos.Tables[0];
                    if (dtbtabla.Rows.Count > 0)
                    {
                        DataRow row = dtbtabla.Rows[0];
                        // The value goes through ToString and then Convert.ToInt64, so an empty or
                        // non-numeric value throws.
                        Iden = Convert.ToInt64(row["Iden"].ToString());                        
                        Enabled = Convert.ToBoolean( row["zEnabled"]);
                        URL = draroVel.Clases.IniCryptClass.Decode(row["URL"].ToString(), true);
                        Code = draroVel.Clases.IniCryptClass.Decode(row["CODE"].ToString(), true);
                        Realm = row["Realm"].ToString();
                        Client = row["Client"].ToString();
                        // URL_Vault is read only when Helper.ContainColumn returns true for it;
                        // otherwise the vault URL is left empty.
                        if (Helper.ContainColumn("URL_Vault", dtbtabla))
                        {
                            URL_Vault = draroVel.Clases.IniCryptClass.Decode(row["URL_Vault"].ToString(), true);
                        }
                        else
                        {
                            URL_Vault = "";
                        }

                        // This client is not configured here. ZIM_Login in zFrmZim replaces it
                        // with a newly configured client and copies that one back.
                        ZeusIdentityManager = new ZeusOidcClient();

                    }
                    else
                    {
                        throw new ArgumentException("Error, es posible que la aplicación no este configurada en ZIM.");
                    }
                }
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
        /// <summary>
        /// Procedimiento encargado de crear o actualizar el correspondiente registro en la tabla ZimConfig.z
        /// </summary>
        public static void setInformacionZIM()
        {

            try
            {

                // Iden is always sent as 1 and zEnabled as true, whatever the static Iden and
                // Enabled hold. URL, Code and URL_Vault are encoded with the same flag that
                // getInformacionZIM uses to decode them.
                AppDatabase.ZeusFW_Global_Method("SpZIM", new object[] {
                    "@Op:varchar","Config",
                    "@Iden:varchar",1,
                    "@zEnabled:varchar", true,
                    "@URL:varchar",IniCryptClass.Encode(URL,true),
                    "@CODE:varchar", IniCryptClass.Encode(Code,true),
                    "@Realm:varchar",Realm,
                    "@Client:varchar", Client,
                    "@URL_Vault:varchar", IniCryptClass.Encode(URL_Vault,true)
                }).GetToData();
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
        


    }
}
