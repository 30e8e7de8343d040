/*
 * Handles three Lantero Mexico operations for a SOAP request: stamping a document (TIMBRAR),
 * reading a stored result from disk, and cancelling (CANCELAR). Each entry method first calls
 * InicializarParametros, which reads the additional-parameters XML and appSettings into
 * thread-static fields and a fresh RequestXml. The stamping and cancelling methods then set the
 * action and file paths on that RequestXml and pass it, with the executable path, to
 * Helper_LanteroMexico.Send. Their responses lose the XML declaration, are wrapped in a Response
 * envelope, transformed by XSLT and saved through Guardar_Respuesta. Every file path built from
 * request data goes through ValidarRutaDentroDeBase, and any failure is logged and rethrown as
 * ArgumentException.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using TellaVo._Code;
using TellaVo._Code.Mexico.Lantero;
using System.Configuration;
using TellaVo._Code.Universal.FacturadorUniversal;
using TellaVo.Clases;

namespace TellaVo
{
    public class ProcesarPeticiones_LanteroMexico
    {
        #region Constantes
        /// <summary>
        /// Thread-static, so each thread keeps its own copy; InicializarParametros sets it, and the
        /// catch blocks log to it, so a call that fails before initialisation logs to whatever an
        /// earlier call on the same thread left here.
        /// </summary>
        [ThreadStatic]
        static string RutaLog;
        [ThreadStatic]
        static bool GuardarLog;
        [ThreadStatic]
        static string ExeLantero;
        /// <summary>
        /// XPath of an attribute in the request document; its value is joined with the ERP number
        /// to name the emission file.
        /// </summary>
        private const string NODO_PREFIJO = "Facture/documento/encabezado/numero_documento/@numeracion_prefijo";
        private const string NODO_NUMERO_DOCUMENTO = "Facture/documento/encabezado/numero_documento/@numeracion_erp";
        [ThreadStatic]
        private static RequestXml requestXml = new RequestXml();
        /// <summary>
        /// Holds a pipe-separated value whose parts give the folder and file names read by
        /// ConsultarDocumentos and AnularDocumentos.
        /// </summary>
        private const string NODO_LDF = "Listar/code";

        /// <summary>
        /// appSettings keys; the certificate, key and license paths are used only when the request
        /// leaves the matching parameter empty, while the executable path is always read from
        /// configuration.
        /// </summary>
        private const string AppSetting_LanteroExe = "LanteroMex_PathExe";
        private const string AppSetting_Certificado = "LanteroMex_PathCer";
        private const string AppSetting_Key = "LanteroMex_PathKey";
        private const string AppSetting_TimeOut = "LanteroMex_TimeOut";
        private const string AppSetting_License = "LanteroMex_PathLicense";
        #endregion Constantes

        #region Metodos Privados


        /// <summary>
        /// Inicializa los parámetros de la petición para lantero.
        /// </summary>
        /// <param name="_Request">Petición enviada desde convierte documentos.</param>
        private static void InicializarParametros(SoapRequest _Request)
        {

            #region Cargar parametros
            // Every value below comes from the additional-parameters XML, and the second argument
            // to GetValueNodo is the fallback value.
            var clsXml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            string mensaje = "inicializar parametros";
            Log.CreateLog(mensaje  + " " + _Request.Facturador + " " + _Request.Proceso, false, "", true, "log");

            string environmentUrl = clsXml.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            string username = clsXml.GetValueNodo("parametros_adicionales/username", "");
            string password = clsXml.GetValueNodo("parametros_adicionales/password", "");
            // The password is never written to the log; the fixed mask "****" takes its place.
            mensaje = string.Format("Lantero - EnvironmentURL: {0}, EnvironmentURL: {1}, Request_Password: {2}", environmentUrl, username, "****");
            Log.CreateLog(mensaje + " " + _Request.Facturador + " " + _Request.Proceso, false, "", true, "log");

            string rutaCer = clsXml.GetValueNodo("parametros_adicionales/rutaCer", "");
            string rutaKey = clsXml.GetValueNodo("parametros_adicionales/rutakey", "");
            string pwdKey = clsXml.GetValueNodo("parametros_adicionales/passwordkey", "");
            string pwdPfx = clsXml.GetValueNodo("parametros_adicionales/passwordpfx", "");
            string rfc = clsXml.GetValueNodo("parametros_adicionales/rfc", "");
            mensaje = string.Format("Lantero - rutaCer: {0}, rutaKey: {1}, pwdKey: {2}", rutaCer, rutaKey, "****");
            Log.CreateLog(mensaje + " " + _Request.Facturador + " " + _Request.Proceso, false, "", true, "log");

            #region Variables de ruta del exe de lantero
            string guardarLog = clsXml.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = clsXml.GetValueNodo("parametros_adicionales/ruta_log", "");
            string rutaLicenciaLantero = clsXml.GetValueNodo("parametros_adicionales/rutaLicenciaLantero", "");
            #endregion

            #region Validaciones de valores o de null
            // An empty value becomes "0"; anything other than "0" or "1" stops initialisation with
            // an exception.
            guardarLog = string.IsNullOrEmpty(guardarLog) ? "0" : guardarLog;
            if (!(guardarLog.Equals("1") || guardarLog.Equals("0")))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }
            // The log folder is created on demand, and only when a path was supplied.
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }
            // Logging is on only when both a log path is present and guardar_log is "1": for
            // example "1" with an empty ruta_log still gives false.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(guardarLog)) : false;
            // Defaults to PRUEBAS; the check is case-insensitive because both sides go through
            // ToUpper, so "produccion" is accepted.
            environmentUrl = string.IsNullOrEmpty(environmentUrl) ? "PRUEBAS" : environmentUrl;
            if (!(environmentUrl.ToUpper() == "PRODUCCION" || environmentUrl.ToUpper() == "PRUEBAS"))
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
            #endregion

            #region Ruta Lantero
            // Called without a request value, so the executable path always comes from
            // configuration, and the call throws if that file does not exist.
            ExeLantero = InicializarParametros_ObtenerRuta(AppSetting_LanteroExe);
            requestXml = new RequestXml();
            requestXml.Usuario = username;
            requestXml.Password = password;
            rutaCer = InicializarParametros_ObtenerRuta(AppSetting_Certificado, rutaCer);
            rutaKey = InicializarParametros_ObtenerRuta(AppSetting_Key, rutaKey);
            var rutaLic = InicializarParametros_ObtenerRuta(AppSetting_License, rutaLicenciaLantero);
            // The license file is parsed as XML, which means a license that is not well-formed XML
            // fails here.
            var reader = XmlReader.Create(rutaLic);
            var clsLicenseXml = new ClsXMLFile(reader);
            // Carriage returns and line feeds are removed and every double quote becomes &quot;,
            // so the license is stored as a single line with no literal quotes.
            var license = clsLicenseXml.GetXMLAsString().Replace("\n", "").Replace("\r", "").Replace("\"", "&quot;");

            requestXml.LicenciaLantero = license;
            requestXml.RutaCer = rutaCer;
            requestXml.RutaKey = rutaKey;
            requestXml.PwdKey = pwdKey;
            requestXml.PwdPfx = pwdPfx;
            requestXml.Rfc = rfc;            
            // Taken as-is from configuration with no check of its format.
            requestXml.TimeOut = ConfigurationManager.AppSettings[AppSetting_TimeOut];
            requestXml.GuardarLog = GuardarLog ? "1" : "0";
            // Always "1" regardless of the request.
            requestXml.UsarFirmaSat = "1";
            // "1" for PRUEBAS and "0" for PRODUCCION, the only two values that reach this line.
            requestXml.ModoPruebas = environmentUrl.ToUpper().Equals("PRUEBAS") ? "1" : "0";
            #endregion
            #endregion
        }

        /// <summary>
        /// Obtiene la ruta física del certificado o llave. 
        /// - En caso de no mandarla en la varible 'valueXml' extrae la ruta física de su keyWebConfig
        /// de lo contrario extrae la ruta física de la variable 'valueXml'.
        /// </summary>
        /// <param name="keyWebConfig">Key del webconfig.</param>
        /// <param name="valueXml">Ruta que se envía en el xml de parametros adicionales.</param>
        /// <returns>Ruta física del archivo. </returns>
        private static string InicializarParametros_ObtenerRuta(string keyWebConfig, string valueXml = "")
        {
            // An empty request value falls back to the appSettings entry named by keyWebConfig; a
            // non-empty value is used instead of configuration.
            string ruta = valueXml.Equals(string.Empty) ? System.Configuration.ConfigurationManager.AppSettings[keyWebConfig].ToString() : valueXml;
            // Relative paths are resolved against the web application through Server.MapPath,
            // which needs a current HttpContext.
            ruta = (!Path.IsPathRooted(ruta) ? System.Web.HttpContext.Current.Server.MapPath(ruta) : ruta);
            if (!File.Exists(ruta))
            {
                throw new FileNotFoundException("Ruta no existe. Verifique la ruta " + ruta + ". ");
            }
            return ruta;
        }

        /// <summary>
        /// Verifica que la ruta indicada quede dentro de la carpeta base.
        /// </summary>
        /// <param name="rutaBase">Carpeta base.</param>
        /// <param name="ruta">Ruta a verificar.</param>
        private static void ValidarRutaDentroDeBase(string rutaBase, string ruta)
        {
            // Both paths are made absolute and given exactly one trailing separator, so a base
            // "C:\resp" becomes "C:\resp\" and a sibling "C:\resp2\x" does not match it; an empty
            // base means the current directory.
            string baseCompleta = Path.GetFullPath(string.IsNullOrEmpty(rutaBase) ? "." : rutaBase)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string rutaCompleta = Path.GetFullPath(ruta)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // A path that resolves outside the base, for example "C:\resp\..\otro" becoming
            // "C:\otro\", fails the case-insensitive prefix test; a path equal to the base itself
            // passes.
            if (!rutaCompleta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("La ruta " + ruta + " no es válida.");
            }
        }
        #endregion

        /// <summary>
        /// Envía la petición para el timbrado de facturas.
        /// </summary> 
        /// <param name="_Request">Petición desde el portal de clientes.</param>
        /// <returns>Petición al facturador con cambios específicos del facturador.</returns>
        internal static string CargarDocumentoEmision(SoapRequest _Request)
        {
            // Parsed before the try block, so an unreadable request escapes without the logging
            // and wrapping done in the catch.
            var clsXml = new ClsXMLFile(_Request.Xml_peticion);
            var resultado = "";
            var accionLote = "TIMBRAR";
            var proceso = "Cargar documento lantero";
            try
            {
                Log.CreateLog(proceso + " " + _Request.Facturador + " " + _Request.Proceso, false, "", true, "log");

                #region Carga de variables de la petición y servidor de lantero
                // Must run before Accion is set, because it swaps requestXml for a new instance
                // and would discard any value set earlier.
                InicializarParametros(_Request);
                requestXml.Accion = accionLote;
                string prefijo = clsXml.GetValueNodo(NODO_PREFIJO, string.Empty);
                string numeroDocumento = clsXml.GetValueNodo(NODO_NUMERO_DOCUMENTO, string.Empty);
                // For a prefix "FA" and number "123" the file is "FA123.xml"; missing attributes
                // give empty parts.
                string nombreArchivo = prefijo + numeroDocumento + ".xml";
                string rutaArchivo = ConfigurationManager.AppSettings["LanteroMex_PathEmision"];


                // One folder per day, named with the eight-digit year-month-day of the server's
                // local clock; the same folder name is reused when saving both responses.
                string carpeta = DateTime.Now.ToString("yyyyMMdd");

                rutaArchivo = Path.Combine(rutaArchivo, carpeta);
                // Rejects a file name that, through separators or "..", would land outside the
                // day's folder.
                ValidarRutaDentroDeBase(rutaArchivo, Path.Combine(rutaArchivo, nombreArchivo));

                // The transformed request is written to disk first because RequestXml passes the
                // executable a file path, not the content.
                Helper_FacturadorUniversal.Escribir_archivoUTF(rutaArchivo, nombreArchivo, _Request.Xml_peticion_transformado);
                requestXml.RutaArchivo = Path.Combine(rutaArchivo, nombreArchivo);
                #endregion --FIN-- Carga de variables de la petición y servidor de lantero

                #region Envío y respuesta de la petición
                resultado = Helper_LanteroMexico.Send(requestXml, ExeLantero);
                Log.CreateLog(resultado + " " + _Request.Facturador + " " + _Request.Proceso, false, "", true, "log");

                string patternUUID = "UUID=\"(.*?)\"";
                // Takes the lazily matched value of the first UUID attribute; with no match the
                // group is empty and the raw response is saved under just the extension.
                string nombreXml = Regex.Match(resultado, patternUUID).Groups[1].Value;
                Helper_LanteroMexico.Guardar_Respuesta(carpeta, nombreXml + ".xml", resultado);

                string patternxml = "<\\?(.*?)\\?>";
                // Group 0 is the whole "<?...?>" declaration; Replace then removes every
                // occurrence of that exact text so the response can be nested in the envelope.
                string declaracionXml = Regex.Match(resultado, patternxml).Groups[0].Value;
                if (!string.IsNullOrEmpty(declaracionXml)) resultado = resultado.Replace(declaracionXml, string.Empty);
                #endregion --FIN-- Envío y respuesta de la petición

                // A response starting with "Error:" is treated as a failure and the prefix is
                // dropped before wrapping.
                var hayError = resultado.StartsWith("Error:");
                if (hayError)
                {
                    resultado = resultado.Substring("Error:".Length);
                }
                // string.Format writes the boolean as "True" or "False", and the transformed
                // request is embedded in CDATA so its markup is kept as text.
                resultado = string.Format(@"<Response><HayError>{0}</HayError><ResponseFacturador>{1}</ResponseFacturador><XmlGenerado><![CDATA[{2}]]></XmlGenerado></Response>", hayError, resultado, _Request.Xml_peticion_transformado);
                var respuestaEstandar = XsltTransformation.TransformarXML(resultado, "Universal.Lantero", string.Empty, TipoXsltTransformation.Responses);
                Log.CreateLog(respuestaEstandar + " " + _Request.Facturador + " " + _Request.Proceso, false, "", true, "log");

                // The standardised response is saved under the document's own file name, next to
                // the raw response saved under the UUID.
                Helper_LanteroMexico.Guardar_Respuesta(carpeta, nombreArchivo, respuestaEstandar);
                // Returns the wrapped envelope, not the XSLT result, which is only logged and
                // saved.
                return resultado;
            }
            catch (System.Exception ex)
            {
                // Every failure, including FileNotFoundException from the path checks, reaches the
                // caller as ArgumentException carrying only the original message plus a suffix.
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento", false, "", true, "log");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Consulta los resultados de las peticiones 
        /// </summary>
        internal static string ConsultarDocumentos(SoapRequest _Request)
        {
            string resultado = "";
            try
            {
                #region Carga de variables de la petición y servidor de lantero
                InicializarParametros(_Request);
                ClsXMLFile clsXml = new ClsXMLFile(_Request.Xml_peticion);
                string rutaRespuesta = ConfigurationManager.AppSettings["LanteroMex_PathRespuesta"];               
                string ldf = clsXml.GetValueNodo(NODO_LDF, string.Empty);
                // Expects "folder|file"; a value without a pipe makes carpeta[1] throw
                // IndexOutOfRangeException, which the catch rewraps.
                string[] carpeta = ldf.Split('|');
                string nombreCarpeta = carpeta[0];
                string nombreArchivoXML = carpeta[1];
                string fullRuta = Path.Combine(rutaRespuesta, nombreCarpeta);                
                nombreArchivoXML += ".xml";
                // Both the folder and the final file path are checked, so neither part can move
                // the read outside the response folder.
                ValidarRutaDentroDeBase(rutaRespuesta, fullRuta);
                ValidarRutaDentroDeBase(rutaRespuesta, Path.Combine(fullRuta, nombreArchivoXML));
                resultado = Helper_FacturadorUniversal.Leer_archivoUTF(fullRuta, nombreArchivoXML);
                // Unlike the other two operations, this result is not transformed or saved, and
                // XmlGenerado is left empty.
                resultado = @"<Response><ResponseFacturador>" + resultado + @"</ResponseFacturador><XmlGenerado></XmlGenerado></Response>";
                #endregion
                return resultado;
            }
            catch (System.Exception ex)
            {
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento", false, "", true, "log");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Envía la peticion para hacer la cancelacion de un documento fiscal.
        /// </summary> 
        /// <param name="_Request">Petición para cancelar un documento fiscal.</param>
        /// <returns>Todo el contenido del archivo de respuesta del facturador.</returns>
        internal static string AnularDocumentos(SoapRequest _Request)
        {
            var resultado = "";
            var accionLote = "CANCELAR";
            try
            {
                #region Carga de variables de la petición y servidor de lantero

                InicializarParametros(_Request);
                ClsXMLFile clsXml = new ClsXMLFile(_Request.Xml_peticion);
                requestXml.Accion = accionLote;
                string rutaArchivos = ConfigurationManager.AppSettings["LanteroMex_PathRespuesta"];
                string ldf = clsXml.GetValueNodo(NODO_LDF, string.Empty);
                // Expects three parts, "folder|file|uuid"; the third part is both the UUID sent
                // for cancellation and the name of the CFDI file.
                string[] carpeta = ldf.Split('|');
                string nombreCarpeta = carpeta[0];
                string nombreArchivoTXT = carpeta[1];
                string nombreArchivoXML = carpeta[2];
                requestXml.UUID = nombreArchivoXML;

                // Despite its name, this file also gets the ".xml" extension.
                nombreArchivoTXT += ".xml";
                requestXml.RutaArchivo = Path.Combine(rutaArchivos, nombreCarpeta, nombreArchivoTXT);
                nombreArchivoXML += ".xml";
                requestXml.RutaXmlCFDI = Path.Combine(rutaArchivos, nombreCarpeta, nombreArchivoXML);
                // The paths are validated after they have been stored in requestXml but before
                // Send runs, so a rejected path never reaches the executable.
                ValidarRutaDentroDeBase(rutaArchivos, Path.Combine(rutaArchivos, nombreCarpeta));
                ValidarRutaDentroDeBase(rutaArchivos, requestXml.RutaArchivo);
                ValidarRutaDentroDeBase(rutaArchivos, requestXml.RutaXmlCFDI);

                #endregion --FIN-- Carga de variables de la petición y servidor de lantero

                #region Envío y respuesta de la petición
                resultado = Helper_LanteroMexico.Send(requestXml, ExeLantero);

                string patternxml = "<\\?(.*?)\\?>";
                string declaracionXml = Regex.Match(resultado, patternxml).Groups[0].Value;
                if (!string.IsNullOrEmpty(declaracionXml)) resultado = resultado.Replace(declaracionXml, string.Empty);

                resultado = @"<Response><ResponseFacturador>" + resultado + @"</ResponseFacturador></Response>";
                // The XSLT name is "Universal.Lantero." followed by the LanteroMex_Facturador
                // setting, so that value selects the response transformation.
                var respuestaEstandar = XsltTransformation.TransformarXML(resultado, "Universal.Lantero." + ConfigurationManager.AppSettings["LanteroMex_Facturador"], string.Empty, TipoXsltTransformation.Responses);

                // The standardised response is saved in the folder named by the request, under the
                // name of the first file.
                Helper_LanteroMexico.Guardar_Respuesta(nombreCarpeta, nombreArchivoTXT, respuestaEstandar);
                #endregion --FIN-- Envío y respuesta de la petición

                return resultado;
            }
            catch (System.Exception ex)
            {
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento", false, "", true, "log");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

    }
}
