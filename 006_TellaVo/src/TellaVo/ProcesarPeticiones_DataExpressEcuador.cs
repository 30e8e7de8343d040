/*
 * Dispatches a DataExpress Ecuador request to one of two SOAP operations, sending a document or
 * querying its status, and returns the service reply as XSLT-transformed XML. Procesar first runs
 * InicializarParametros, which reads the additional-parameters XML into thread-static fields and
 * validates them. The operation methods read the environment and log fields set there on the same
 * thread, so initialization must come before them. Each operation maps documment_type to a
 * document name and validates the request XML with XsdValidation. It then attaches an
 * InspectorBehavior built from the log settings, calls the service, and passes the reply text
 * through XsltTransformation.TransformarXML.
 */
namespace TellaVo
{
    using System;
    using System.Configuration;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Net;
    using System.IO;
    using TellaVo.Clases;
    using TellaVo.ServiceDataExpressEC_CargarDocumento;
    using TellaVo.ServiceDataExpressEC_EstadoDocumento;
    using TellaVo._Code.DataExpress_Ecuador;

    public class ProcesarPeticiones_DataExpressEcuador
    {
        #region "Enumeraciones"

        /// <summary>
        /// Compared against the upper-cased Proceso, so matching ignores case: "enviar_documento"
        /// selects the send operation even though the constant is named CARGAR_DOCUMENTO.
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";

        #endregion

        #region "Propiedades"

        /// <summary>
        /// ThreadStatic gives each thread its own copy. InicializarParametros sets these on every
        /// Procesar call before dispatch, and the private operation methods read them later on the
        /// same thread.
        /// </summary>
        [ThreadStatic] private static string Request_Username;
        [ThreadStatic] private static string Request_Password;
        [ThreadStatic] private static string EnvironmentURL;
        [ThreadStatic] private static string RutaLog;
        [ThreadStatic] private static bool GuardarLog;

        #endregion

        #region "Métodos Publicos"
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse _response = new SoapResponse();

            // Must run before the switch, because CargarDocumento and EstadoDocumento read
            // EnvironmentURL, GuardarLog and RutaLog. A bad parameter throws here before any
            // service is contacted.
            InicializarParametros(_Request);

            // Procesos posibles
            switch (_Request.Proceso.ToUpper())
            {
                // A null Proceso fails at ToUpper with a NullReferenceException, and any other
                // unmatched text reaches the default branch and throws, so _response is only
                // returned when set by a case.
                case CARGAR_DOCUMENTO:
                    _response = CargarDocumento(_Request);
                    break;
                case ESTADO_DOCUMENTO:
                    _response = EstadoDocumento(_Request);
                    break;
                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO] [ENVIAR_CLIENTE]");
            }

            return _response;
        }

        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile _xmlData = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            Request_Username = _xmlData.GetValueNodo("parametros_adicionales/username", "");
            Request_Password = _xmlData.GetValueNodo("parametros_adicionales/password", "");
            // "PRUEBAS" is the fallback handed to GetValueNodo, while an empty result is turned
            // into "PRODUCCION" further down, so the two fallbacks differ.
            EnvironmentURL = _xmlData.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");

            var GuardarLog_ = _xmlData.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = _xmlData.GetValueNodo("parametros_adicionales/ruta_log", "");

            // An empty flag counts as "0". The check below accepts only the exact strings "1" or
            // "0", so "true" or " 1" throws.
            GuardarLog_ = string.IsNullOrEmpty(GuardarLog_) ? "0" : GuardarLog_;

            if (!GuardarLog_.Equals("1") && !GuardarLog_.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // The log directory is created at this point, before the environment check, so it can
            // exist even when the request is then rejected.
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }

            // Logging is on only when a path is given and the flag is "1": "1" → 1 → true. With an
            // empty ruta_log the flag is ignored and GuardarLog is false.
            GuardarLog = string.IsNullOrEmpty(RutaLog) ? false : Convert.ToBoolean(Convert.ToInt32(GuardarLog_));
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL)          ? "PRODUCCION" : EnvironmentURL;

            // The comparison ignores case but the stored value keeps its casing, which is why
            // CargarDocumento upper-cases it again before choosing the endpoint key.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
        }

        #endregion

        #region "Métodos Privados"

        // Método: Procesar
        // Operación: Cargar Documento
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile _xmlData = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                var Documento = _xmlData.GetValueNodo("parametros_adicionales/documment_type", "");
                var Ruc = _xmlData.GetValueNodo("parametros_adicionales/ruc", "");

                string _Documento = string.Empty;

                // Maps documment_type case-insensitively to the name passed to
                // XsdValidation.ValidarXML. An unrecognized or empty value yields an empty string,
                // which is passed on unchanged.
                switch (Documento.ToUpper())
                {
                    case "FACTURAS":
                        _Documento = "Factura";
                        break;
                    case "NOTACREDITO":
                        _Documento = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        _Documento = "NotaDebito";
                        break;
                    case "RETENCION":
                        _Documento = "Retencion";
                        break;
                    case "REMISION":
                        _Documento = "Remision";
                        break;
                    default:
                        _Documento = string.Empty;
                        break;
                }

                // Selects the appSettings key by environment. A key missing from configuration
                // gives a null URL, and EndpointAddress throws an ArgumentNullException before any
                // call.
                var Ambiente = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "DataExpressEC_Produccion" : "DataExpressEC_Test";
                string URL = ConfigurationManager.AppSettings[Ambiente];

                var Cliente = new XdServicePruebasSoapClient();

                // ServicePointManager is process-wide, so this turns off the Expect: 100-continue
                // handshake for later HTTP connections in the process, not only for this client.
                ServicePointManager.Expect100Continue = false;

                Cliente.Endpoint.Address = new EndpointAddress(URL);
                // Allows up to five minutes (0 h, 5 min, 0 s) for each operation call on this
                // channel.
                Cliente.InnerChannel.OperationTimeout = new TimeSpan(0, 5, 0);

                // Validation runs before the inspector is attached and before the call. A
                // non-empty return is the error text, and the request aborts with it.
                var ValidacionDTE = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, _Documento);
                if (!string.IsNullOrEmpty(ValidacionDTE))
                {
                    throw new Exception(ValidacionDTE);
                }

                // The behavior is added before the first call on the client and receives the
                // logging flag and directory set during initialization.
                Cliente.Endpoint.Behaviors.Add(new InspectorBehavior(GuardarLog, RutaLog));

                var Response = Cliente.recibeInfoXML(_Request.Xml_peticion, Ruc);
                var _XML = Response.ToString();

                SoapResponse _Result = new SoapResponse();

                // The reply text is transformed with the stylesheet chosen by Facturador and
                // Proceso for responses, and the result string is the only content of the
                // SoapResponse.
                var XML_Transformado = XsltTransformation.TransformarXML(_XML, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Result.Xml = XML_Transformado;

                return _Result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        // Método: Procesar
        // Operación: Estado Documento
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile _xmlData = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                var TipoDocumento = _xmlData.GetValueNodo("parametros_adicionales/documment_type", "");
                var CLaveAcceso = _xmlData.GetValueNodo("parametros_adicionales/clave_acceso", "");
                var Ruc = _xmlData.GetValueNodo("parametros_adicionales/ruc", "");

                string Documento = string.Empty;

                switch (TipoDocumento.ToUpper())
                {
                    case "FACTURAS":
                        Documento = "Factura";
                        break;
                    case "NOTACREDITO":
                        Documento = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        Documento = "NotaDebito";
                        break;
                    case "RETENCION":
                        Documento = "Retencion";
                        break;
                    case "REMISION":
                        Documento = "Remision";
                        break;
                    default:
                        Documento = string.Empty;
                        break;
                }

                // The request XML is validated against the mapped document type, but the service
                // call below sends only clave_acceso and ruc.
                var ValidacionDTE = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, Documento);
                if (!string.IsNullOrEmpty(ValidacionDTE))
                {
                    throw new Exception(ValidacionDTE);
                }

                // Uses the client's configured endpoint. Unlike the send operation,
                // EnvironmentURL, the appSettings URL and the five-minute timeout are not applied
                // here.
                var Cliente = new wsValidarSoapClient();

                Cliente.Endpoint.Behaviors.Add(new InspectorBehavior(GuardarLog, RutaLog));

                // The reply is converted with ToString and then goes through the same response
                // transformation as in CargarDocumento.
                var Response = Cliente.validarComprobante(CLaveAcceso, Ruc);
                var _XML = Response.ToString();

                SoapResponse _Result = new SoapResponse();

                var XML_Transformado = XsltTransformation.TransformarXML(_XML, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Result.Xml = XML_Transformado;

                return _Result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

    }
}
