/*
 * Handles requests for AFIP tourism vouchers (Comprobante T). Procesar first copies the settings
 * from the additional-parameters XML into static fields. CargarDocumento then gets a token and
 * sign under a lock, points a CTServicePortTypeClient at a URL from AppSettings, and, based on the
 * process name, either authorizes a voucher or queries one. Both paths serialize the parts of the
 * service reply into XML fragments, rename their tags and wrap them in a ResultadoConsulta
 * element, which an XSLT transform turns into the SoapResponse. InicializarParametros must run
 * before CargarDocumento because it sets the thread-static EnvironmentURL and the Log settings
 * that CargarDocumento reads. Every catch block logs the error and rethrows it as an
 * ArgumentException that carries only the message.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using TellaVo.Clases;
using TellaVo._Code.Afip_Argentina;
using TellaVo.ServiceAfip_ArgentinaTurismo;

namespace TellaVo
{
    /// <summary>
    /// All members are static, so one set of settings is shared by the whole process, apart from
    /// the three ThreadStatic fields.
    /// </summary>
    public class PorcesarPeticiones_AfipArgentina_Turismo
    {
        /// <summary>
        /// Plain static, so every thread shares it and each call overwrites it; here it is only
        /// used in the log lines written by Procesar.
        /// </summary>
        private static string DocummentType = "";
        private static string strValidacion = "";

        /// <summary>
        /// Shared access object; it is replaced by the result of getAccesoCliente and is only
        /// touched inside the lock on LockAccesoCliente.
        /// </summary>
        private static _Code.Afip_Argentina.AccesoCliente oAccesoCliente = new _Code.Afip_Argentina.AccesoCliente();
        /// <summary>
        /// Lock target that makes fetching the access object and reading its Token and Sign one
        /// step across threads.
        /// </summary>
        private static readonly object LockAccesoCliente = new object();

        #region - Constantes-

        /// <summary>
        /// Process names are compared with the upper-cased _Request.Proceso; note that the value of
        /// this constant is "ENVIAR_DOCUMENTO", so callers must send that text.
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";

        /// <summary>
        /// Passed to getAccesoCliente as the service identifier when the token and sign are
        /// requested.
        /// </summary>
        private const string COMPROBANTET = "ComprobanteT";

        //MEthodos especificos
        private const string FECompConsultar = "FECOMPCONSULTAR";

        private const string consultarUltimoComprobanteAutorizado = "consultarUltimoComprobanteAutorizado";
        private const string FEParamGetCotizacion = "FEPARAMGETCOTIZACION";
        private const string consultarMonedas = "consultarMonedas";
        private const string FEParamGetTiposCbte = "FEPARAMGETTIPOSCBTE";
        private const string FEParamGetTiposConcepto = "FEPARAMGETTIPOSCONCEPTO";
        private const string FEParamGetTiposDoc = "FEPARAMGETTIPOSDOC";
        private const string FEParamGetTiposIva = "FEPARAMGETTIPOSIVA";
        private const string FEParamGetTiposOpcional = "FEPARAMGETTIPOSOPCIONAL";
        private const string FEParamGetTiposPaises = "FEPARAMGETTIPOSPAISES";
        private const string FEParamGetTiposTributos = "FEPARAMGETTIPOSTRIBUTOS";
        private const string FEParamGetPtosVenta = "FEPARAMGETPTOSVENTA";

        //Tipo de documentos
        private const string Comprobante_T = "COMPROBANTE_T";

        //Odenes generales
        private const string DOCUMENT_TYPE = "parametros_adicionales/documment_type";

        #endregion - Constantes-

        /// <summary>
        /// Each thread has its own copy of these three fields; on a new thread they are null or
        /// false until InicializarParametros sets them at the start of Procesar.
        /// </summary>
        [ThreadStatic]
        private static string EnvironmentURL;
        [ThreadStatic]
        private static string RutaLog;
        [ThreadStatic]
        private static bool GuardarLog;

        /// <summary>
        /// Metodo principal
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            try
            {
                SoapResponse response = new SoapResponse();
                // Must come before CargarDocumento, which reads EnvironmentURL and relies on the
                // Log path and flag set here.
                InicializarParametros(_Request);

                Log.CreateLog("Iniciando Procesar - " + DocummentType);
                response = CargarDocumento(_Request);

                Log.CreateLog("Finalizando Procesar - " + DocummentType);
                return response;
            }
            catch (Exception ex)
            {
                Log.CreateLog("Error Procesar Comprobante T:" + ex.Message + "  - " + DocummentType);
                // Only the message survives the rethrow; the original exception type and stack
                // trace are dropped. Errors raised by InicializarParametros also end up here.
                throw new ArgumentException(ex.Message);
            }
        }

        private static void InicializarParametros(SoapRequest _Request)
        {
            // Reads every setting from parametros_adicionales; the node values are used as strings
            // and checked below.
            ClsXMLFile oXmlFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            DocummentType = oXmlFile.GetValueNodo(DOCUMENT_TYPE);
            string username = oXmlFile.GetValueNodo("parametros_adicionales/username");
            string password = oXmlFile.GetValueNodo("parametros_adicionales/password");
            // "PRUEBAS" is passed as the second argument; a value that is present but empty is
            // turned into PRODUCCION further down.
            EnvironmentURL = oXmlFile.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            string _GuardarLog = oXmlFile.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = oXmlFile.GetValueNodo("parametros_adicionales/ruta_log");

            // An empty guardar_log is treated as "0", meaning no logging.
            _GuardarLog = string.IsNullOrEmpty(_GuardarLog) ? "0" : _GuardarLog;

            // Only the exact strings "1" and "0" are accepted; for example "true" or " 1" throws
            // here.
            if (_GuardarLog.Equals("1") == false && _GuardarLog.Equals("0") == false)
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // Turning logging on requires a log path.
            if (_GuardarLog.Equals("1"))
            {
                if (string.IsNullOrEmpty(RutaLog))
                {
                    throw new Exception("La ruta del log es solicitada");
                }
            }

            // The directory is created whenever a path is given, even if guardar_log is "0", and a
            // first entry is written through the overload that takes a path.
            if (!string.IsNullOrEmpty(RutaLog)) if (!Directory.Exists(RutaLog))
                {
                    Directory.CreateDirectory(RutaLog);
                    Log.CreateLog(RutaLog, "Iniciando log");
                };

            // With "1", a path is guaranteed by the check above, so the result is true. With "0",
            // the conversion gives 0, so the result is false. With no path it is false.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(_GuardarLog)) : false;

            //Inicializar variable para log
            Log.RutaLog = (RutaLog);
            // These values are assigned on the Log class itself before any service work, so the
            // log calls that follow use them.
            Log.bitLog = GuardarLog;

            // An empty environment defaults to PRODUCCION.
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRODUCCION" : EnvironmentURL;

            // The check ignores case, so "pruebas" passes; the exception type here is
            // FileNotFoundException, which Procesar converts to ArgumentException.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
        }

        /// <summary>
        /// Cargar documento
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            // Parses the same parameters XML a second time to read the document type and the CUIT.
            ClsXMLFile oXmlFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            try
            {
                // This local hides the static field of the same name; both are read from the same
                // node.
                string DocummentType = oXmlFile.GetValueNodo(DOCUMENT_TYPE);
                // A missing node gives "0", so the CUIT becomes 0; text that is not numeric throws
                // a FormatException, which the catch below converts.
                long cuit = Convert.ToInt64(oXmlFile.GetValueNodo("parametros_adicionales/cuit", "0"));

                Log.CreateLog("Iniciando DocummentType:" + DocummentType);

                strValidacion += "obtener acceso cliente; \r\n";

                string token;
                string sign;
                // Holding the lock while reading Token and Sign ensures both come from the same
                // access object, even if another thread replaces oAccesoCliente at the same time.
                lock (LockAccesoCliente)
                {
                    oAccesoCliente = oAccesoCliente.getAccesoCliente(EnvironmentURL, _Request.Xml_parametros_adicionales, COMPROBANTET);

                    token = oAccesoCliente.Token;
                    sign = oAccesoCliente.Sign;
                }
                strValidacion += "cargando servicio; \r\n";

                CTServicePortTypeClient ServiceSoapClient = new CTServicePortTypeClient();
                // Picks the AppSettings key by environment: PRODUCCION in any case selects the
                // production key, and PRUEBAS selects the test key.
                string ServiceName = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "Afip_Produccion_Turismo" : "Afip_Test_Turismo";

                // A key missing from AppSettings gives a null URL.
                string ServiceURL = System.Configuration.ConfigurationManager.AppSettings[ServiceName];
                // Overrides whatever address the client got from its default configuration.
                ServiceSoapClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(ServiceURL);

                Log.CreateLog(string.Format("Afip - Servicio: {0}, UrlServicio: {1}, Endpoint: {2}", ServiceName, ServiceURL, ServiceSoapClient.Endpoint.Address));

                // These credentials go with every service call made on this path.
                AuthRequestType Autorizacion = new AuthRequestType()
                {
                    token = token,
                    sign = sign,
                    cuitRepresentada = cuit
                };

                string result = "";
                string var_xmlResponse = string.Empty;

                // The process name is matched ignoring case; any other value throws and is
                // converted by the catch below.
                switch (_Request.Proceso.ToUpper())
                {
                    case CARGAR_DOCUMENTO:
                        Log.CreateLog(string.Format("Emitir Comprobante T - ServiceSoapClient: {0}, DocumentType: {1}", ServiceSoapClient.Endpoint.Address.ToString(), DocummentType));
                        Log.CreateLog(string.Format("Emitir Comprobante T - Xml Peticion: {0}, DocumentType: {1}", _Request.Xml_peticion, DocummentType));

                        result = setDocumento_Afip(ServiceSoapClient, _Request.Xml_peticion, Autorizacion);

                        // Errors are given the same tag name that setDocumento_Afip gives to
                        // format errors, so in the final XML both kinds share the
                        // CodigoDescripcionErrorFormat element.
                        if (result.Contains("CodigoDescripcionError"))
                        {
                            result = result.Replace("<CodigoDescripcionError>", "<CodigoDescripcionErrorFormat>").Replace("</CodigoDescripcionError>", "</CodigoDescripcionErrorFormat>");
                        }
                        break;

                    case LISTAR_DOCUMENTOS:
                        Log.CreateLog(string.Format("Consultar Comprobante T - ServiceSoapClient: {0}, DocumentType: {1}", ServiceSoapClient.Endpoint.Address.ToString() + " - " + ServiceSoapClient.Endpoint.ListenUri.ToString(), DocummentType));

                        // Only the COMPROBANTE_T document type produces content; any other type
                        // returns an empty string into the transform.
                        result = getDocumentos_Afip(ServiceSoapClient, _Request.Xml_peticion, Autorizacion, DocummentType);
                        break;
                    default:
                        throw new Exception("Debe digitar un proceso valido para comprobantes de turismo: [ENVIAR_DOCUMENTO] [CONSULTAR_DOCUMENTO]");
                }

                SoapResponse _SoapResponse = new SoapResponse();

                Log.CreateLog(string.Format("xml result: {0}, Facturador: {1}, Proceso: {2}, Tipo XSLT Transf: {3}",
                    result, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses));

                // The stylesheet is chosen by Facturador, Proceso and the Responses kind; the raw
                // result XML is logged just before this step.
                var_xmlResponse = XsltTransformation.TransformarXML(result, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

                Log.CreateLog(var_xmlResponse);

                _SoapResponse.Xml = var_xmlResponse;

                return _SoapResponse;
            }
            catch (Exception ex)
            {
                Log.CreateLog("Error - Cargar Documento: " + ex.Message);
                // The appended text means a message reaching Procesar from this path ends with ",
                // Cargar Documento".
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Confirmar factura afip
        /// </summary>
        /// <param name="ServiceSoapClient"></param>
        /// <param name="Xml_peticion"></param>
        /// <param name="Autorizacion"></param>
        /// <returns></returns>
        private static string setDocumento_Afip(CTServicePortTypeClient ServiceSoapClient, string Xml_peticion, AuthRequestType Autorizacion)
        {
            // Builds one XML string from the authorization reply; seguimiento records the last
            // step reached so that the error log shows where a failure happened.
            string result = "";
            string seguimiento = "";

            try
            {
                seguimiento = "Deserializar el xml peticion";

                Log.CreateLog(seguimiento);

                // Badly formed or mismatched request XML fails here, and the error log reports the
                // step "Deserializar el xml peticion".
                ComprobanteType _Request = (ComprobanteType)Helper_AfipArgentina.Deserializar(Xml_peticion, typeof(ComprobanteType));

                // The step is set before the call, so a network or SOAP fault is logged as "Envio
                // de la petición".
                seguimiento = "Envio de la petición";
                AutorizarComprobanteReturnType _Response = ServiceSoapClient.autorizarComprobante(Autorizacion, _Request);

                Log.CreateLog(seguimiento);
                string Errores = "";
                string Observaciones = "";
                string  Contenido = "";
                string ErroresFormato = "";

                // The Resultado element is always included, even when every array in the reply is
                // null.
                string resultadoxml = string.Format("<Resultado>{0}</Resultado>", _Response.resultado);

                // Each part of the reply is optional; a null part leaves its string empty, so it
                // adds nothing to the result.
                if (_Response.comprobanteResponse != null)
                {
                    seguimiento = "Resultado comprobante response";
                    Contenido = Helper_AfipArgentina.Serializar(_Response.comprobanteResponse);

                    // Removing the closing root tag and the exact declaration-plus-opening-tag
                    // text leaves only the inner elements; if the serializer produced different
                    // text (another encoding or attribute order), the root element would stay.
                    Contenido = Contenido.Replace("</ComprobanteResponseType>", "");
                    Contenido = Contenido.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ComprobanteResponseType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                    Contenido = string.Format("<DocumentoRespuesta>{0}</DocumentoRespuesta>", Contenido);
                    Log.CreateLog(seguimiento);
                }
                if (_Response.arrayObservaciones != null)
                {
                    seguimiento = "Resultado observaciones response";
                    Observaciones = Helper_AfipArgentina.Serializar(_Response.arrayObservaciones);

                    Observaciones = Observaciones.Replace("</ArrayOfCodigoDescripcionType>", "");
                    Observaciones = Observaciones.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfCodigoDescripcionType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                    Observaciones = Observaciones.Replace("<CodigoDescripcionType>", "<CodigoDescripcionObservacion>");
                    Observaciones = Observaciones.Replace("</CodigoDescripcionType>", "</CodigoDescripcionObservacion>");
                    Log.CreateLog(seguimiento);
                }
                // Strips the declaration on its own and then both possible attribute orders of the
                // opening tag, so both serializer outputs give bare elements.
                if (_Response.arrayErrores != null)
                {
                    seguimiento = "Resultado errores response";
                    Errores = Helper_AfipArgentina.Serializar(_Response.arrayErrores);

                    Errores = Errores.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                    Errores = Errores.Replace("</ArrayOfCodigoDescripcionType>", "");
                    Errores = Errores.Replace("<ArrayOfCodigoDescripcionType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                    Errores = Errores.Replace("<ArrayOfCodigoDescripcionType xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">", "");
                    Errores = Errores.Replace("<CodigoDescripcionType>", "<CodigoDescripcionError>");
                    Errores = Errores.Replace("</CodigoDescripcionType>", "</CodigoDescripcionError>");
                    Log.CreateLog(seguimiento);
                }

                if (_Response.arrayErroresFormato != null)
                {
                    seguimiento = "Resultado errores formato response";
                    ErroresFormato = Helper_AfipArgentina.Serializar(_Response.arrayErroresFormato);

                    ErroresFormato = ErroresFormato.Replace("</ArrayOfCodigoDescripcionStringType>", "");
                    ErroresFormato = ErroresFormato.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfCodigoDescripcionStringType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                    // Replacing the type name as a whole string renames the opening and closing
                    // tags at once.
                    ErroresFormato = ErroresFormato.Replace("CodigoDescripcionStringType", "CodigoDescripcionErrorFormat");
                    Log.CreateLog(seguimiento);
                }

                // Parts are joined in a fixed order. For example, a reply with only resultado X
                // gives <ResultadoConsulta><Resultado>X</Resultado></ResultadoConsulta>.
                result = string.Format("<ResultadoConsulta>{0}{1}{2}{3}{4}</ResultadoConsulta>", resultadoxml, Contenido, Observaciones, Errores, ErroresFormato);

                Log.CreateLog(result);
                return result;
            }
            catch (Exception ex)
            {
                Log.CreateLog(string.Format("Error - Emision Comprobante T:{0}, seguimiento:{1}", ex.Message, seguimiento));

                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Consultar comprobante afip
        /// </summary>
        /// <param name="ServiceSoapClient"></param>
        /// <param name="Xml_peticion"></param>
        /// <param name="Autorizacion"></param>
        /// <returns></returns>
        private static string getDocumentos_Afip(CTServicePortTypeClient ServiceSoapClient, string Xml_peticion, AuthRequestType Autorizacion, string DocummentType)
        {
            try
            {
                string result = "";

                // The match ignores case and only COMPROBANTE_T calls the service; a null type
                // throws a NullReferenceException, which the outer catch converts.
                switch (DocummentType.ToUpper())
                {
                    case Comprobante_T:

                        ClsXMLFile oXmlFile = new ClsXMLFile(Xml_peticion);

                        short codigoTipoComprobante;
                        short numeroPuntoVenta;
                        long numeroComprobante;
                        // The point of sale and voucher type are parsed as short, so a value above
                        // 32767 fails; any parse failure is replaced by one message naming all
                        // three nodes.
                        try
                        {
                         codigoTipoComprobante = short.Parse(oXmlFile.GetValueNodo("consultarComprobanteT/codigoTipoComprobante"));
                         numeroPuntoVenta = short.Parse(oXmlFile.GetValueNodo("consultarComprobanteT/numeroPuntoVenta"));
                         numeroComprobante = long.Parse(oXmlFile.GetValueNodo("consultarComprobanteT/numeroComprobante"));
                        } catch (Exception)
                        {
                            throw new ArgumentException("Ocurrió un error al tratar de leer los nodos de consulta. Compruebe que los nodos [codigoTipoComprobante] [numeroPuntoVenta] [numeroComprobante] estén correctos.");
                        }

                        // Uses the overload that takes the path, passing the thread's RutaLog
                        // directly.
                        Log.CreateLog(RutaLog, string.Format("PruebaLogAfip Enviar consulta T - ServiceSoapClient"));

                        // The query identifies a voucher by its type code, point of sale and
                        // number.
                        ConsultarComprobanteReturnType _Response = ServiceSoapClient.consultarComprobanteTipoPVentaNro(Autorizacion, codigoTipoComprobante, numeroPuntoVenta, numeroComprobante);

                        string resultadoxml = "";
                        string Observaciones = "";
                        string Errores = "";
                        string ErroresFormato = "";

                        // A found voucher is serialized as ComprobanteType with its root removed
                        // and is wrapped in DocumentoRespuesta, matching the authorization path.
                        if (_Response.comprobante != null)
                        {
                            resultadoxml = Helper_AfipArgentina.Serializar(_Response.comprobante);

                            resultadoxml = resultadoxml.Replace("</ComprobanteType>", "");
                            resultadoxml = resultadoxml.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ComprobanteType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                            resultadoxml = string.Format("<DocumentoRespuesta>{0}</DocumentoRespuesta>", resultadoxml);
                        }
                        if (_Response.arrayObservaciones != null)
                        {
                            Observaciones = Helper_AfipArgentina.Serializar(_Response.arrayObservaciones);

                            Observaciones = Observaciones.Replace("</ArrayOfCodigoDescripcionType>", "");
                            Observaciones = Observaciones.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfCodigoDescripcionType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                            Observaciones = Observaciones.Replace("<CodigoDescripcionType>", "<CodigoDescripcionObservacion>");
                            Observaciones = Observaciones.Replace("</CodigoDescripcionType>", "</CodigoDescripcionObservacion>");
                        }
                        if (_Response.arrayErrores != null)
                        {
                            Errores = Helper_AfipArgentina.Serializar(_Response.arrayErrores);

                            Errores = Errores.Replace("</ArrayOfCodigoDescripcionType>", "");
                            Errores = Errores.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfCodigoDescripcionType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                            Errores = Errores.Replace("<CodigoDescripcionType>", "<CodigoDescripcionError>");
                            Errores = Errores.Replace("</CodigoDescripcionType>", "</CodigoDescripcionError>");
                        }

                        if (_Response.arrayErroresFormato != null)
                        {
                            ErroresFormato = Helper_AfipArgentina.Serializar(_Response.arrayErroresFormato);

                            ErroresFormato = ErroresFormato.Replace("</ArrayOfCodigoDescripcionStringType>", "");
                            ErroresFormato = ErroresFormato.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfCodigoDescripcionStringType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                            ErroresFormato = ErroresFormato.Replace("CodigoDescripcionStringType", "CodigoDescripcionErrorFormat");
                        }

                        // Unlike the authorization result there is no Resultado element, so a
                        // reply with every part null gives an empty ResultadoConsulta.
                        result = string.Format("<ResultadoConsulta>{0}{1}{2}{3}</ResultadoConsulta>", resultadoxml, Observaciones, Errores, ErroresFormato);
                        break;
                    default:
                        return result;
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
    }
}
