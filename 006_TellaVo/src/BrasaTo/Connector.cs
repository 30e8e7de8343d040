/*
 * Exposes the filing operations to COM callers and forwards nearly every call to a private
 * ConnectLanlerel. Credentials come either from the application settings in the constructor or
 * from setCredenciales. Until one of them succeeds, operations return only validation errors.
 * factura_boleta and RetencionPercepcion convert the file at the given path to text with
 * Helper_General using separador, encode it as UTF-8 and pass the bytes on, while resumen_boleta
 * sends the file bytes unconverted.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TellaVo;
using TellaVo._Code.LanleRel_Peru;
using TellaVo._Code.Peru.LanleRel_Peru;

namespace BrasaTo
{
    /// <summary>
    /// COM entry point. Each instance owns its own ConnectLanlerel, so credentials are per
    /// instance. separador, ruta_log and guardar_log are static and shared by all instances.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Connector
    {
        public static String separador { get; set; }
        public static String ruta_log { get; set; }
        public static bool guardar_log { get; set; }

        /// <summary>
        /// The field initializer runs before the constructor body, so the four service clients
        /// exist before SetCredenciales is called there.
        /// </summary>
        private ConnectLanlerel conector = new ConnectLanlerel();
        public Connector() {
            // Read from the user, pwd and ruc app settings. They are applied only when all three
            // are non-empty, and always with ambiente false, which is phase "0". A failure in
            // SetCredenciales propagates out of the constructor as an ArgumentException.
            string user = System.Configuration.ConfigurationManager.AppSettings["user"];
            string pwd = System.Configuration.ConfigurationManager.AppSettings["pwd"];
            string ruc = System.Configuration.ConfigurationManager.AppSettings["ruc"];

            if (!String.IsNullOrEmpty(user) && !String.IsNullOrEmpty(ruc) && !String.IsNullOrEmpty(pwd))
            {
                conector.SetCredenciales(ruc, user, pwd, false);
            }
        }

        /// <summary>
        /// Hidden from COM. Decodes the bytes as UTF-8.
        /// </summary>
        [ComVisible(false)]
        public string bytetostring(Byte[] contenido)
        {
            return System.Text.Encoding.UTF8.GetString(contenido);
        }

        public string comunicacion_baja(string docbaja)
        {
            string respuesta = conector.comunicacion_baja(docbaja);
            return respuesta;
        }

        public string Exists_Document(string nomdoc)
        {
            string respuesta = conector.getDocumentStatus(nomdoc);
            return respuesta;
        }
        
        public string descarga_cdr(string nomdoc)
        {
            return conector.descargacdr(nomdoc);
        }
        
        public string descarga_pdf(string nomdoc)
        {
            return conector.descargapdf(nomdoc);
        }
        

        public string descarga_xml(string nomdoc)
        {
            string respuesta = conector.descargaxml(nomdoc);
            return respuesta;
        }

        public string estatus(string noticket)
        {
            return conector.Estatus(noticket);
        }

        [ComVisible(true)]
        public string validarCredenciales(string path)
        {
            string respuesta = conector.validaCredenciales();
            return respuesta;
        }

        [ComVisible(true)]
        public Byte[] filetobyte(string path)
        {
            return System.IO.File.ReadAllBytes(path);
        }

        [ComVisible(true)]
        public string filetostring(string path)
        {
            return System.IO.File.ReadAllText(path);
        }

        /// <summary>
        /// Validates first and returns the error text on failure. getTimbresRestantes then
        /// validates again with its own remote call.
        /// </summary>
        public string folios_restantes()
        {
            string respuesta;
            string result = conector.validaCredenciales();
            if (result == "0")
            {
                result = conector.getTimbresRestantes();
                respuesta = result;
            }
            else
            {
                respuesta = result;
            }
            return respuesta;
        }

        [ComVisible(true)]
        public string resumen_boleta(string path)
        {
            string respuesta;
            // The file is read before validation, so a missing path throws even when the
            // credentials are wrong.
            Byte[] resumenxml = System.IO.File.ReadAllBytes(path);
            string result = conector.validaCredenciales();
            if (result == "0")
            {
                result = conector.resumen(resumenxml);
                respuesta = result;
            }
            else
            {
                respuesta = result;
            }
            return respuesta;
        }

        [ComVisible(true)]
        public string factura_boleta(string path)
        {
            try
            {
                string respuesta;
                // Uses the static separador shared by all instances, and trims the text before
                // UTF-8 encoding.
                string xmlfirmado = Helper_General.convertirXML_TXT(path, separador ).Trim();
                Byte[] factura_boletaxml = System.Text.Encoding.UTF8.GetBytes(xmlfirmado);
                // When logging is on, the SerieDocumento node read from the same file is passed to
                // Log.CreateLog with the converted text.
                if (guardar_log) {
                    var serie = Helper_LanleRelPeru.getNodo(path, "SerieDocumento");
                    Log.CreateLog(ruta_log, xmlfirmado, true, serie, true, "log");
                }
                respuesta = conector.factura_boleta(factura_boletaxml);
                return respuesta;
            }
            catch (Exception e) {
                // Errors are logged even when guardar_log is false, then rethrown as an
                // ArgumentException with the same message.
                Log.CreateLog(ruta_log, e.Message, false, "", true, "log");                
                throw new ArgumentException(e.Message);
            }
        }

        [ComVisible(true)]
        public string RetencionPercepcion(string path)
        {
            string respuesta;
            // Declared outside the try so the response log can reuse the series read for the
            // request log. It stays empty when logging is off.
            string serie = "";
            try
            {
                string xmlfirmado = Helper_General.convertirXML_TXT(path, separador ).Trim();
                Byte[] factura_boletaxml = System.Text.Encoding.UTF8.GetBytes(xmlfirmado);
                if (guardar_log)
                {                    
                    serie = Helper_LanleRelPeru.getNodo(path, "SerieDocumento");
                    Log.CreateLog(ruta_log, xmlfirmado, true, serie, true, "log");
                }
                respuesta = conector.RetencionPercepcion(factura_boletaxml);
                // Unlike factura_boleta, this method logs the service reply as well.
                if (guardar_log) {
                    Log.CreateLog(ruta_log, respuesta, true, serie, true, "log");
                }
                return respuesta;
            }
            catch (Exception e)
            {
                Log.CreateLog(ruta_log, e.Message, false, "", true, "log");  
                throw new ArgumentException(e.Message);
            }
        }

        [ComVisible(true)]
        public void setCredenciales(string ruc, string usuario, string pwd, Boolean ambiente)
        {
            // If any argument is empty, the call does nothing and the previous credentials stay in
            // place.
            if (!string.IsNullOrEmpty(usuario) && !string.IsNullOrEmpty(ruc) && !string.IsNullOrEmpty(pwd))
            {
                conector.SetCredenciales(ruc, usuario, pwd, ambiente);
            }
        }
    }
}
