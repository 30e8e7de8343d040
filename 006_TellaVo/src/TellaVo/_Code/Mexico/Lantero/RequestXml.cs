/*
 * Holds the parameters of one request to the Lantero CFDI service and renders them as a flat XML
 * fragment. The constructor takes a session id and timestamp from the current clock and reads the
 * server name from configuration. It sets every other property except LicenciaLantero to an empty
 * string, so GetXml can concatenate them without null checks. Callers fill in the fields they need
 * before calling GetXml.
 */
using log4net;
using System; 

namespace TellaVo._Code.Mexico.Lantero
{
    public class RequestXml
    {
        #region Propiedades

        public string IdSesion { get; set; }
        public string Fecha { get; set; }
        public string Servidor { get; set; }
        public string Usuario { get; set; }
        public string Password { get; set; }
        public string Cuenta { get; set; }
        public string Token { get; set; }
        public string Accion { get; set; }
        public string RutaCer { get; set; }
        public string RutaKey { get; set; }
        public string PwdKey { get; set; }
        public string PwdPfx { get; set; }
        public string UUID { get; set; }
        public string Rfc { get; set; }
        public string TimeOut { get; set; }
        public string RutaArchivo { get; set; }
        public string GuardarLog { get; set; }
        public string ModoPruebas { get; set; }
        public string UsarFirmaSat { get; set; }
        public string RutaXmlCFDI { get; set; }

        #endregion

        #region Licencia

        /// <summary>
        /// Not set by the constructor; if it is left null, the concatenation in GetXml adds
        /// nothing.
        /// </summary>
        public string LicenciaLantero { get; set; } ////Licencia entregada

        #endregion

        public RequestXml()
        {
            // The pattern puts seconds before minutes, so at 14:05:30 the last six digits are
            // 143005.
            IdSesion = DateTime.Now.ToString("yyMMddHHssmm");
            // Local time in ISO 8601 form with no offset.
            Fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            Servidor = System.Configuration.ConfigurationManager.AppSettings["LanteroMex_Facturador"];

            Usuario = string.Empty;
            Password = string.Empty;
            Cuenta = string.Empty;
            Token = string.Empty;
            Accion = string.Empty;
            RutaCer = string.Empty;
            RutaKey = string.Empty;
            PwdKey = string.Empty;
            PwdPfx = string.Empty;
            UUID = string.Empty;
            Rfc = string.Empty;
            TimeOut = string.Empty;
            RutaArchivo = string.Empty;
            GuardarLog = string.Empty;
            ModoPruebas = string.Empty;
            UsarFirmaSat = string.Empty;
            RutaXmlCFDI = string.Empty;
        }

        public string GetXml()
        {
            // Only the user, password, path and key-password values go through
            // SecurityElement.Escape, which turns &, <, >, quotes and apostrophes into entities;
            // the other values are inserted as they are. CUENTA and TOKEN are always written
            // empty, so the Cuenta and Token properties never reach the output.
            string _xml = "<LanteroCFDI>" +
                            "<IDSESION>" + IdSesion + "</IDSESION>" +
                            "<FECHA>" + Fecha + "</FECHA>" +
                            "<SERVIDOR>" + Servidor + "</SERVIDOR>" +
                            "<USUARIO>" + System.Security.SecurityElement.Escape(Usuario) + "</USUARIO>" +
                            "<PASSWORD>" + System.Security.SecurityElement.Escape(Password) + "</PASSWORD>" +
                            "<CUENTA />" +
                            "<TOKEN />" +
                            "<ACCION>" + Accion + "</ACCION>" +
                            "<RUTACER>" + System.Security.SecurityElement.Escape(RutaCer) + "</RUTACER>" +
                            "<RUTAKEY>" + System.Security.SecurityElement.Escape(RutaKey) + "</RUTAKEY>" +
                            "<PWDKEY>" + System.Security.SecurityElement.Escape(PwdKey) + "</PWDKEY>" +
                            "<PWDPFX>" + System.Security.SecurityElement.Escape(PwdPfx) + "</PWDPFX>" +
                            "<UUID>" + UUID + "</UUID>" +
                            "<RFC>" + Rfc + "</RFC>" +
                            "<TIMEOUT>" + TimeOut + "</TIMEOUT>" +
                            "<RUTAARCHIVO>" + System.Security.SecurityElement.Escape(RutaArchivo) + "</RUTAARCHIVO>" +
                            "<GUARDARLOG>" + GuardarLog + "</GUARDARLOG>" +
                            "<MODOPRUEBAS>" + ModoPruebas + "</MODOPRUEBAS>" +
                            "<USARFIRMASAT>" + UsarFirmaSat + "</USARFIRMASAT>" +
                            "<RUTAXMLCFDI>" + System.Security.SecurityElement.Escape(RutaXmlCFDI) + "</RUTAXMLCFDI>" +
                        "</LanteroCFDI>";

            // The license text follows the closing </LanteroCFDI> tag rather than sitting inside
            // the root element.
            _xml = _xml + LicenciaLantero;

            return _xml;
        }
    }
}
