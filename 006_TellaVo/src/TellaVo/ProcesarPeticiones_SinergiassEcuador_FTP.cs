/*
 * Exchanges documents through file folders instead of a web service. A send request writes
 * Xml_peticion to a file named by nombre_archivo in the folder for files to send, then returns a
 * fixed success message. A status request loads the file of the same name from the processed
 * folder. Procesar runs InicializarParametros first, which fills [ThreadStatic] fields from
 * parametros_adicionales and validates send requests against a schema. Every file path goes
 * through RutaArchivoEnCarpeta, and every reply passes through XsltTransformation.TransformarXML
 * as a Responses transformation.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using System.Xml;
using TellaVo.Clases;

namespace TellaVo
{
    /// <summary>
    /// Clase encargada de la gestion de los XML de los diferentes facturadores
    /// </summary>
    public class ProcesarPeticiones_SinergiassEcuador_FTP
    {
        /// <summary>
        /// Nombre del proceso de CARGAR_DOCUMENTO presentado a continuación
        /// </summary>
        const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";

        /// <summary>
        /// Nombre del proceso de ESTADO_DOCUMENTO presentado a continuación
        /// </summary>
        const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";

        /// <summary>
        /// These per-thread values are set by InicializarParametros and read by CargarDocumento and
        /// EstadoDocumento on the same thread.
        /// </summary>
        [ThreadStatic]
        static string NombreArchivo;
        [ThreadStatic]
        static string RutaArchivosPorEnviar;
        [ThreadStatic]
        static string RutaArchivosProcesados;
        [ThreadStatic]
        static string DocummentType;


        /// <summary>
        /// Procesar las peticiones del cliente
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns>La respuesta transformada del facturador</returns>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse _Return = new SoapResponse();

            InicializarParametros(_Request);

            // Only ENVIAR_DOCUMENTO and ESTADO_DOCUMENTO are accepted, in any casing. There is no
            // production or test choice here.
            switch (_Request.Proceso.ToUpper())
            {
                case (CARGAR_DOCUMENTO):
                    _Return = CargarDocumento(_Request);
                    break;

                case (ESTADO_DOCUMENTO):
                    _Return = EstadoDocumento(_Request);
                    break;

                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [ESTADO_DOCUMENTO]");
            }

            return _Return;
        }

        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile objCls_Xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            NombreArchivo = objCls_Xml.GetValueNodo("parametros_adicionales/nombre_archivo", "");
            RutaArchivosPorEnviar = objCls_Xml.GetValueNodo("parametros_adicionales/ruta_archivos_por_enviar", "");
            RutaArchivosProcesados = objCls_Xml.GetValueNodo("parametros_adicionales/ruta_archivos_procesados", "");
            DocummentType = objCls_Xml.GetValueNodo("parametros_adicionales/documment_type", "");

            // Status requests are not validated. For every other process the type maps to a schema
            // name, and unknown types pass an empty name.
            if (!_Request.Proceso.ToUpper().Equals(ESTADO_DOCUMENTO))
            {
                #region Validando el xml antes de enviarlo al facturador

                string DocumentType = string.Empty;
                switch (DocummentType.ToUpper())
                {
                    case "FACTURAS":
                        DocumentType = "Factura";
                        break;
                    case "NOTACREDITO":
                        DocumentType = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        DocumentType = "NotaDebito";
                        break;
                    case "RETENCION":
                        DocumentType = "Retencion";
                        break;
                    case "REMISION":
                        DocumentType = "Remision";
                        break;
                    default:
                        DocumentType = string.Empty;
                        break;
                }
                // A non-empty result from ValidarXML is thrown as the message, which stops the
                // request before any file is written.
                string respValidacionXML = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, DocumentType);
                if (!string.IsNullOrEmpty(respValidacionXML))
                    throw new Exception(respValidacionXML);

                #endregion
            }


            // Picks the folder for files to send on ENVIAR_DOCUMENTO and the processed folder
            // otherwise.
            string _DirectorioActual = _Request.Proceso.ToUpper().Equals(CARGAR_DOCUMENTO) ? RutaArchivosPorEnviar : RutaArchivosProcesados;

            // When the chosen folder is missing and ruta_archivos_por_enviar is empty,
            // Directory.CreateDirectory throws ArgumentException and the request fails.
            if (!Directory.Exists(_DirectorioActual))
                Directory.CreateDirectory(RutaArchivosPorEnviar);
        }

        /// <summary>
        /// Procesa la peticion de emitir documentos en FTP SINERGIASS
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            try
            {
                if (!Directory.Exists(RutaArchivosProcesados))
                    Directory.CreateDirectory(RutaArchivosPorEnviar);


                // The name from nombre_archivo is checked to stay inside the send folder before
                // anything is written.
                string _NombrePathArchivoXML = RutaArchivoEnCarpeta(RutaArchivosPorEnviar, NombreArchivo);

                //Escribe el archivo fisicamente en la ruta de "RutaArchivosPorEnviar"
                File.WriteAllText(_NombrePathArchivoXML, _Request.Xml_peticion);

                // The reply is three sibling elements: result code 1, a fixed message and an empty
                // observations element. It has no root element of its own.
                StringBuilder _StrXml = new StringBuilder();
                _StrXml.AppendFormat("<result_code>{0}</result_code>", "1");
                _StrXml.AppendFormat("<result_message>{0}</result_message>", "Archivo creado correctamente.");
                _StrXml.AppendFormat("<result_observations>{0}</result_observations>", string.Empty);

                SoapResponse _Return = new SoapResponse();

                //Transforma xmlResult
                string ResultTransformation = XsltTransformation.TransformarXML(_StrXml.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Return.Xml = ResultTransformation;

                return _Return;
            }
            catch (Exception Ex)
            {
                // Write and path errors reach here and are rethrown with only their message;
                // examples are a missing folder or a name rejected by RutaArchivoEnCarpeta.
                throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        /// Procesa la peticion de estado del documento en la ruta de procesados del FTP
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                //Si no existe el directorio de porProcesar lo creo.
                if (!Directory.Exists(RutaArchivosPorEnviar))
                    Directory.CreateDirectory(RutaArchivosPorEnviar);

                // Looks in the processed folder for the same name used when sending, so
                // nombre_archivo must match the name given on the send request.
                string _NombrePathArchivoXML = RutaArchivoEnCarpeta(RutaArchivosProcesados, NombreArchivo);


                XmlDocument xmlResult = new XmlDocument();
                // A missing file makes Load throw FileNotFoundException. A document not yet
                // present in the processed folder therefore ends the status request with that
                // error message.
                xmlResult.Load(_NombrePathArchivoXML);

                SoapResponse _SoapResult = new SoapResponse();

                //Transforma xmlResult
                string ResultTransformation = XsltTransformation.TransformarXML(xmlResult.InnerXml, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                // InnerXml keeps any XML declaration from the file. When no stylesheet exists,
                // TransformarXML strips it while wrapping the text.
                _SoapResult.Xml = ResultTransformation;

                return _SoapResult;
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        /// Arma la ruta del archivo dentro de la carpeta indicada, verificando que no quede fuera de ella
        /// </summary>
        private static string RutaArchivoEnCarpeta(string carpeta, string nombre)
        {
            // Joins folder and name with a backslash, then compares fully resolved paths
            // case-insensitively. Example: folder C:\out with name a.xml resolves to C:\out\a.xml
            // and is accepted. Name ..\a.xml resolves to C:\a.xml, which does not start with
            // C:\out\, so it is rejected.
            string ruta = carpeta + @"\" + nombre;
            // The trailing separator keeps a sibling folder such as C:\outbox from passing the
            // prefix test for C:\out.
            string carpetaCompleta = Path.GetFullPath(carpeta + @"\");
            string rutaCompleta = Path.GetFullPath(ruta);
            if (!rutaCompleta.StartsWith(carpetaCompleta, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("El nombre de archivo '" + nombre + "' no es válido.");
            // Returns the joined path as built, not the resolved one.
            return ruta;
        }


    }
}
