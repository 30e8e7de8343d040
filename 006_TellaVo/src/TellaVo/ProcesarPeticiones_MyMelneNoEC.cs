/*
 * Sends documents to a SOAP bridge service and queries them from it; the service endpoint is read
 * from application settings. Each public method first calls InicializarParametros. That method
 * reads the request's parametros_adicionales XML, sets the shared static log and environment
 * fields, and returns a client pointed at the production or test URL. The service returns a
 * DtoResponseComprobante, which is serialized to XML and stripped of its XML declaration.
 * FormatError then adds a result code and a success flag after the EstadoProceso element. Failures
 * are logged to the folder in RutaLog and rethrown as ArgumentException.
 */
using System;
using System.Security.AccessControl;
using System.Xml;
using TellaVo.Clases;
using TellaVo.ServiceMyMelneNo;
using TellaVo._Code.General;
using System.Configuration;
using System.ServiceModel;
using System.IO;

namespace TellaVo
{
    /// <summary>
    /// Holds the state names that FormatError compares, case-sensitively, with the text of
    /// EstadoProceso. Two entries differ only in the case of "XML", so each spelling needs its own
    /// constant.
    /// </summary>
    public class Helper_MyMelneNoEC
    {
        public const string RecibidaSRI = "RecibidaSRI";
        public const string Devuelta = "Devuelta";
        public const string Autorizado = "Autorizado";
        public const string Autorizado_Sin_Notificacion = "Autorizado_Sin_Notificacion";
        public const string Autorizado_Notificado_Cliente = "Autorizado_Notificado_Cliente";
        public const string Error = "Error";
        public const string ErrorEnvioSRI = "ErrorEnvioSRI";
        public const string DuplicadoMelneno = "DuplicadoMelneno";
        public const string NoAutorizado = "NoAutorizado";
        public const string PendienteValidacionMELNENO = "PendienteValidacionMELNENO";
        public const string ErrorEstructuraXML = "ErrorEstructuraXML";
        public const string ErrorEstructuraXml = "ErrorEstructuraXml";
        public const string RecibidoMyMelneno = "RecibidoMyMelneno";
        public const string EnProcesamientoAut = "EnProcesamientoAut";
    }
    /// <summary>
    /// Clase encargada de la gestion de los XML de los diferentes facturadores
    /// </summary>
    public class ProcesarPeticiones_MyMelneNoEC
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
        /// Nombre del proceso de BUSCAR_DOCUMENTO presentado a continuación
        /// </summary>
        const string BUSCAR_DOCUMENTO = "BUSCAR_DOCUMENTO";

        /// <summary>
        /// Nombre del ambiente de producción
        /// </summary>
        const string PRODUCCION = "PRODUCCION";

        /// <summary>
        /// Nombre del ambiente de pruebas
        /// </summary>
        const string PRUEBAS = "PRUEBAS";

        /// <summary>
        /// These are keys for ConfigurationManager.AppSettings, not URLs. The value stored under
        /// the selected key becomes the endpoint address.
        /// </summary>
        const string URLPRODUCCION = "MyMelneNoEC_Url_Produccion";
        const string URLTEST = "MyMelneNoEC_Url_Test";

        /// <summary>
        /// These are process-wide statics, not per-thread ones. Each InicializarParametros call
        /// overwrites them, and the catch blocks read RutaLog afterwards.
        /// </summary>
        static string EnvironmentURL;
        static string RutaLog;
        static bool GuardarLog;

        /// <summary>
        /// guardar_log and environment_url are checked before the client is built, so a bad value
        /// throws before any client is created.
        /// </summary>
        private static BridgeClient InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile objCls_Xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            // The default is "Pruebas" in mixed case. Later comparisons upper-case the value, so
            // PRODUCCION or PRUEBAS is accepted in any casing.
            EnvironmentURL = objCls_Xml.GetValueNodo("parametros_adicionales/environment_url", "Pruebas");
            string _GuardarLog = objCls_Xml.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = objCls_Xml.GetValueNodo("parametros_adicionales/ruta_log", "");
            // An empty guardar_log counts as "0". Any value other than exactly "1" or "0", such as
            // "true" or " 1", throws below.
            _GuardarLog = string.IsNullOrEmpty(_GuardarLog) ? "0" : _GuardarLog;

            if (!_GuardarLog.Equals("1") && !_GuardarLog.Equals("0"))
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");

            // The log folder is created only when a path was given. Directory.CreateDirectory
            // creates nested folders in one step.
            if (!string.IsNullOrEmpty(RutaLog))
                if (!Directory.Exists(RutaLog))
                    Directory.CreateDirectory(RutaLog);

            // Logging is on only when a folder is set and the value is "1". "1" becomes 1 through
            // Convert.ToInt32 and then true through Convert.ToBoolean; "0" gives false.
            GuardarLog = (!string.IsNullOrEmpty(RutaLog)) ? Convert.ToBoolean(Convert.ToInt32(_GuardarLog)) : false;
            EnvironmentURL = (string.IsNullOrEmpty(EnvironmentURL) ? PRUEBAS : EnvironmentURL);

            if (EnvironmentURL.ToUpper() != PRODUCCION && EnvironmentURL.ToUpper() != PRUEBAS)
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");

            // Example: environment_url "produccion" upper-cases to PRODUCCION and selects the
            // MyMelneNoEC_Url_Produccion key. "Pruebas" or an empty value selects
            // MyMelneNoEC_Url_Test.
            string _UrlServicioWSBridge =
                                EnvironmentURL.ToUpper().Equals(PRODUCCION) ? URLPRODUCCION : URLTEST;

            // A new client is created on every call, and its configured address is replaced with
            // the one from application settings.
            BridgeClient _Service = new BridgeClient();

            string url = ConfigurationManager.AppSettings[_UrlServicioWSBridge];
            _Service.Endpoint.Address = new EndpointAddress(url);
            return _Service;
        }

        /// <summary>
        /// Procesa la peticion de emitir documento
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static string CargarDocumentoEmision(SoapRequest _Request)
        {
            try
            {
                // InicializarParametros runs inside the try, so its validation errors are logged
                // and wrapped as well.
                BridgeClient _Service = InicializarParametros(_Request);
                // The service receives Xml_peticion_transformado, not Xml_peticion.
                DtoResponseComprobante _DtoResponseComprobante = _Service.ProcesarComprobante(_Request.Xml_peticion_transformado, false);

                // XmlAutorizado on the returned object is overwritten with the sent XML, prefixed
                // by a UTF-8 declaration, so the serialized reply carries the submitted document.
                _DtoResponseComprobante.XmlAutorizado = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + _Request.Xml_peticion_transformado;


                string _sResponse = XmlSerializar.Serializer(_DtoResponseComprobante);
                // Removes the declaration in any of these three exact spellings so the text can be
                // embedded in a larger XML. Other spellings, such as ones using single quotes,
                // stay in place.
                _sResponse = _sResponse.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                _sResponse = _sResponse.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                _sResponse = _sResponse.Replace("<?xml version=\"1.0\"?>", "");

                // FormatError has to run after serialization because it edits the serialized text,
                // not the object.
                _sResponse = FormatError(_sResponse, _DtoResponseComprobante);

                return _sResponse;
            }
            catch (Exception Ex)
            {
                var inner = Ex.InnerException?.ToString();                
                string Message = Ex.Message?.ToString();
                string HResult = Ex.HResult.ToString();
                string Source = Ex.Source?.ToString();

                // The log line includes the inner exception text, which the rethrown exception
                // does not carry. Only the message survives, with ", Cargar Documento" appended.
                Log.CreateLog(RutaLog, Ex.Message + ", Cargar Documento" + inner, false, "", true, "log");

                throw new ArgumentException(Ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Procesa la peticion de estado del documento
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static string EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                BridgeClient _Service = InicializarParametros(_Request);

                XmlDocument xDoc = new XmlDocument();
                // Xml_peticion must be well-formed XML; a parse error goes to the catch block.
                xDoc.LoadXml(_Request.Xml_peticion);

                // A missing Requerimiento/IdComprobante node gives "0", so the service is asked
                // for id 0. Text that is not a number makes Convert.ToDecimal throw, and that
                // error is logged and rethrown.
                string id_comprobante = xDoc.SelectSingleNode("Requerimiento/IdComprobante") != null ? (xDoc.SelectSingleNode("Requerimiento/IdComprobante").InnerText.Trim()) : "0";
                decimal _IdComprobante = Convert.ToDecimal(id_comprobante);

                DtoResponseComprobante _DtoResponseComprobante = _Service.ConsultaXmlAutorizadoByID(_IdComprobante);

                string _sResponse = XmlSerializar.Serializer(_DtoResponseComprobante);
                _sResponse = _sResponse.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                // Unlike the emission path, the query reply also loses the xsd/xsi namespace
                // declarations and every xsi:nil="true" attribute, so null members remain as empty
                // elements.
                _sResponse = _sResponse.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "").Trim();
                _sResponse = _sResponse.Replace("xsi:nil=\"true\"", "").Trim();

                _sResponse = FormatError(_sResponse, _DtoResponseComprobante);

                return _sResponse;
            }
            catch (Exception Ex)
            {
                Log.CreateLog(RutaLog, Ex.Message + ", Cargar Documento", false, "", true, "log");

                throw new ArgumentException(Ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Agrega el código de resultado y el indicador de éxito según el estado del proceso
        /// </summary>
        /// <param name="mensaje"></param>
        /// <param name="_DtoResponseComprobante"></param>
        /// <returns></returns>
        private static string FormatError(string mensaje, DtoResponseComprobante _DtoResponseComprobante)
        {
            // Builds the exact element text, for example
            // <EstadoProceso>Autorizado</EstadoProceso>. If the serialized reply writes the
            // element differently, Replace finds nothing and the text is returned unchanged.
            string EstadoProceso = "<EstadoProceso>" + _DtoResponseComprobante.EstadoProceso.ToString() + "</EstadoProceso>";

            // Codes by state: 11 with isSuccess true for Autorizado and
            // Autorizado_Notificado_Cliente; 10 with true for Autorizado_Sin_Notificacion; 00 with
            // false for states still in progress; 22 with false for Devuelta; 99 with false for
            // error states and unknown values.
            switch (_DtoResponseComprobante.EstadoProceso.ToString())
            {
                case (Helper_MyMelneNoEC.RecibidaSRI):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>00</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.Devuelta):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>22</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.Autorizado):
                    // Example: for EstadoProceso Autorizado,
                    // <EstadoProceso>Autorizado</EstadoProceso> is followed by
                    // <result_code>11</result_code><isSuccess>true</isSuccess>.
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>11</result_code><isSuccess>true</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.Autorizado_Sin_Notificacion):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>10</result_code><isSuccess>true</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.Autorizado_Notificado_Cliente):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>11</result_code><isSuccess>true</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.Error):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.ErrorEnvioSRI):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.DuplicadoMelneno):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.NoAutorizado):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.PendienteValidacionMELNENO):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>00</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.ErrorEstructuraXML):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.ErrorEstructuraXml):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.RecibidoMyMelneno):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>00</result_code><isSuccess>false</isSuccess>");
                    break;
                case (Helper_MyMelneNoEC.EnProcesamientoAut):
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>00</result_code><isSuccess>false</isSuccess>");
                    break;
                default:
                    // States not listed above land here and are reported as 99 with isSuccess
                    // false, including names that differ from a listed one only in letter case.
                    mensaje = mensaje.Replace(EstadoProceso, EstadoProceso + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
            }

            return mensaje;
        }

    }
}
