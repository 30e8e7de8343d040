/*
 * Sends a transformed invoice XML to an Aspel sealing SOAP service after it opens a session.
 * CargarDocumentoEmision first calls InicializarParametros, which reads credentials, environment
 * and log settings into thread-static fields. It then calls GetLogin to validate the user against
 * the session service. The IDSESION from the session reply goes into a fixed parameter block that
 * RecibeXml receives along with the document. Each endpoint URL comes from app settings, chosen by
 * PRODUCCION or PRUEBAS. A failed login is returned as text; any other failure is logged and
 * rethrown as an ArgumentException.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Xml;
using TellaVo.Utilities;
using TellaVo.Clases;
using TellaVo.ServiceAspelMX_Sellado;
using TellaVo.ServiceAspelMX_Sesion;

namespace TellaVo
{
    public class ProcesarPeticiones_AspelMexico
    {
        // Constantes
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string BUSCAR_DOCUMENTO = "BUSCAR_DOCUMENTO";
        /// <summary>
        /// Each thread sees its own value of these fields. On a thread that has not run
        /// InicializarParametros they are null or false.
        /// </summary>
        [ThreadStatic]
        private static string Request_Username;
        [ThreadStatic]
        private static string Request_Password;
        [ThreadStatic]
        private static string EnvironmentURL;
        [ThreadStatic]
        private static string RutaLog;
        [ThreadStatic]
        private static Boolean GuardarLog;

        /// <summary>
        /// Fills the static fields that GetLogin and CargarDocumentoEmision read. It must run first
        /// on every call, and each thread keeps its own copy of the fields.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile ClsXmlParametros = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            Request_Username = ClsXmlParametros.GetValueNodo("parametros_adicionales/username", "");
            Request_Password = ClsXmlParametros.GetValueNodo("parametros_adicionales/password", "");
            // Defaults to PRUEBAS when the node is absent. An empty value is handled further down.
            EnvironmentURL = ClsXmlParametros.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");

            string GuardarLogValue = ClsXmlParametros.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = ClsXmlParametros.GetValueNodo("parametros_adicionales/ruta_log", "");

            // An empty value counts as "0". Any value other than exactly "1" or "0", such as
            // "true" or " 1", throws.
            GuardarLogValue = string.IsNullOrEmpty(GuardarLogValue) ? "0" : GuardarLogValue;
            if (!GuardarLogValue.Equals("1") && !GuardarLogValue.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // The log folder is created whenever a path is given, even when guardar_log is "0".
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }
            // Logging is on only when ruta_log is given and guardar_log is "1". Example: "1"
            // becomes 1 through ToInt32, which converts to true.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(GuardarLogValue)) : false;

            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRUEBAS" : EnvironmentURL;
            // ToUpper makes the check case-insensitive, so "produccion" is accepted.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
        }

        // Métodos públicos (API)
        public static string CargarDocumentoEmision(SoapRequest _Request)
        {
            string res = "";
            bool error = true;
            string mensaje = "";

            try
            {
                InicializarParametros(_Request);

                // Login failure does not throw. mensaje then holds the session reply or the
                // exception text, and it is returned to the caller as it is.
                GetLogin(out error, out mensaje);

                if (error)
                {
                    return mensaje;
                }

                XmlDocument _XmlDocument = new XmlDocument();
                // On success mensaje is the session service XML. If DATOS/IDSESION is missing, an
                // empty session id is still sent.
                _XmlDocument.LoadXml(mensaje);
                string idsesion = _XmlDocument.SelectSingleNode("DATOS/IDSESION") != null ? _XmlDocument.SelectSingleNode("DATOS/IDSESION").InnerText.Trim() : string.Empty;
                IsrvCFDClient srvCFD = new IsrvCFDClient();

                // Validation leaves only PRODUCCION or PRUEBAS, so any value but PRODUCCION
                // selects the test URL.
                string urlSelladoCfdi = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "Aspel_UrlSelladoCfdi_Produccion" : "Aspel_UrlSelladoCfdi_Test";
                string UrlSelladoCfdi = ConfigurationManager.AppSettings[urlSelladoCfdi];
                srvCFD.Endpoint.Address = new EndpointAddress(UrlSelladoCfdi);

                // Only IDSESION changes from call to call; the rest of the block is fixed text
                // joined as a string.
                string parametros = "<Funciones50><IDSESION>" + idsesion + "</IDSESION><USUARIO>AAA010101AAA</USUARIO><PASSWORD>PASSWORD_PLACEHOLDER</PASSWORD><NUMSERIE>FDSNE-000286</NUMSERIE><SERVIDOR>ASPEL</SERVIDOR><RFC>AAA010101AAA</RFC><SISTEMA>Facture40.exe</SISTEMA></Funciones50>";
                // The transformed XML is sent, not the original request, and the service reply is
                // returned unchanged.
                res = srvCFD.RecibeXml(_Request.Xml_peticion_transformado, parametros);
                return res;
            }
            catch (Exception ex)
            {
                // Logs to whatever RutaLog this thread last set. If parsing failed before ruta_log
                // was read, that can be an earlier call's path.
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento", false, "", true, "log");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Never throws. error starts as true, so any exception path reports a failure.
        /// </summary>
        private static void GetLogin(out bool error, out string mensaje)
        {
            error = true;
            try
            {
                IsrvSesionClient srvSes = new IsrvSesionClient();
                string urlSesion = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "Aspel_UrlSesion_Produccion" : "Aspel_UrlSesion_Test";
                string UrlSesion = ConfigurationManager.AppSettings[urlSesion];
                srvSes.Endpoint.Address = new EndpointAddress(UrlSesion);

                string res = srvSes.ValidaUsuario(Request_Username, Request_Password);
                XmlDocument _XmlDocument = new XmlDocument();
                _XmlDocument.LoadXml(res);

                // A reply with non-empty ERROR/CODIGO text is a failure, and its absence is
                // success. A reply that is not XML makes LoadXml throw, which is also reported as
                // a failure.
                string error_codigo = _XmlDocument.SelectSingleNode("ERROR/CODIGO") != null ? _XmlDocument.SelectSingleNode("ERROR/CODIGO").InnerText.Trim() : string.Empty;
                error = false;

                if (!string.IsNullOrEmpty(error_codigo))
                {
                    error = true;
                }
                mensaje = res;
            }
            catch (Exception ex)
            {
                error = true;
                mensaje = ex.Message;
            }
        }
    }
}
