/*
 * Handles one SOAP request against the AFIP invoicing service. Procesar first reads the request's
 * additional-parameter XML into per-thread settings. CargarDocumento then gets a token and sign
 * from a shared access client, points a WCF client at the production or test endpoint, and
 * dispatches by process name. ENVIAR_DOCUMENTO asks the service to authorize a voucher and joins
 * the outcome into one XML string, while LISTAR_DOCUMENTOS runs one query chosen by
 * documment_type. The raw result then goes through an XSLT for the request's biller, and
 * InicializarParametros must run first on the same thread because the settings it fills are
 * thread-static.
 */
using AFIP = TellaVo.ServiceAfip_ArgentinaDetalle;
using TellaVo.Clases;
using System;
using System.Xml;
using System.ServiceModel;
using System.IO;
using TellaVo._Code.Afip_Argentina;
using System.Configuration;


namespace TellaVo
{
    public class PorcesarPeticiones_AfipArgentina_ConDetalles
    {
        /// <summary>
        /// Shared by every thread and replaced on each request by whatever getAccesoCliente
        /// returns, so it is only read or reassigned inside the lock on BloqueoAccesoCliente.
        /// </summary>
        static AccesoCliente oAccesoCliente = new AccesoCliente();
        
        #region Costantes
        /// <summary>
        /// These values are compared against the upper-cased Proceso, so they must stay upper case;
        /// the constant named CARGAR_DOCUMENTO holds the text ENVIAR_DOCUMENTO.
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        /// <summary>
        /// Passed to getAccesoCliente to pick the credentials for this detailed variant of the
        /// service.
        /// </summary>
        private const string CONDETALLES = "ConDetalles";
        private const string FECompConsultar = "FECOMPCONSULTAR";
        private const string FECompUltimoAutorizado = "FECOMPULTIMOAUTORIZADO";
        private const string FEParamGetCotizacion = "FEPARAMGETCOTIZACION";
        private const string FEParamGetTiposMonedas = "FEPARAMGETTIPOSMONEDAS";
        private const string FEParamGetTiposCbte = "FEPARAMGETTIPOSCBTE";
        private const string FEParamGetTiposConcepto = "FEPARAMGETTIPOSCONCEPTO";
        private const string FEParamGetTiposDoc = "FEPARAMGETTIPOSDOC";
        private const string FEParamGetTiposIva = "FEPARAMGETTIPOSIVA";
        private const string FEParamGetTiposOpcional = "FEPARAMGETTIPOSOPCIONAL";
        private const string FEParamGetTiposPaises = "FEPARAMGETTIPOSPAISES";
        private const string FEParamGetTiposTributos = "FEPARAMGETTIPOSTRIBUTOS";
        /// <summary>
        /// The consultar* values are matched case-sensitively against documment_type, so the caller
        /// must send this exact camelCase spelling.
        /// </summary>
        private const string consultarTiposComprobante = "consultarTiposComprobante";
        private const string consultarMonedas = "consultarMonedas";
        private const string consultarAlicuotasIVA = "consultarAlicuotasIVA";
        private const string consultarPuntosVenta = "consultarPuntosVenta";
        private const string consultarTiposDocumento = "consultarTiposDocumento";
        private const string consultarUnidadesMedida = "consultarUnidadesMedida";
        private const string consultarTiposTributo = "consultarTiposTributo";
        private const string consultarCondicionesIVA = "consultarCondicionesIVA";
        private const string consultarUltimoComprobanteAutorizado = "consultarUltimoComprobanteAutorizado";
        private const string consultarComprobante = "consultarComprobante";
        #endregion

        #region Atributos
        /// <summary>
        /// ThreadStatic gives each thread its own copy, so concurrent requests do not overwrite
        /// each other's environment. A thread that never ran InicializarParametros sees null here.
        /// </summary>
        [ThreadStatic]
        private static string EnvironmentURL;
        /// <summary>
        /// Per-thread log folder, empty when no ruta_log is given.
        /// </summary>
        [ThreadStatic]
        private static string RutaLog;
        /// <summary>
        /// True only when ruta_log is non-empty and guardar_log is 1.
        /// </summary>
        [ThreadStatic]
        private static Boolean GuardarLog;
        /// <summary>
        /// Guards oAccesoCliente so the reassignment and the reads of Token and Sign happen as one
        /// step and come from the same instance.
        /// </summary>
        private static readonly object BloqueoAccesoCliente = new object();
        #endregion

        #region Métodos

        /// <summary>
        /// Entry point for a request. Every exception is rethrown as an ArgumentException carrying
        /// only the message, so the original exception type and stack trace do not reach the
        /// caller.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            try
            {
                SoapResponse outResponsePeticion = new SoapResponse();
                // Must run before CargarDocumento, which reads EnvironmentURL and RutaLog from the
                // thread-static fields set here.
                InicializarParametros(_Request);
                Log.CreateLog("Iniciando Procesar");
                outResponsePeticion = CargarDocumento(_Request);
                Log.CreateLog("Finalizando Procesar");
                return outResponsePeticion;
            }
            catch (Exception ex)
            {
                Log.CreateLog("Error Procesar:" + ex.Message);
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Validates the logging and environment options and stores them per thread. Any failure
        /// throws before a service call is made.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile xmlFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            string Username = xmlFile.GetValueNodo("parametros_adicionales/username", "");
            string Password = xmlFile.GetValueNodo("parametros_adicionales/password", "");
            // PRUEBAS is passed as the fallback value here. An explicitly empty value is turned
            // into PRODUCCION a few lines below.
            EnvironmentURL = xmlFile.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            string guardarLogAux = xmlFile.GetValueNodo("parametros_adicionales/guardar_log","0");
            RutaLog = xmlFile.GetValueNodo("parametros_adicionales/ruta_log", "");
            // An empty guardar_log counts as 0, so only a present, non-numeric value such as "yes"
            // reaches the throw.
            guardarLogAux = String.IsNullOrEmpty(guardarLogAux) ? "0" : guardarLogAux;
            //Valida que solo se reciban los valores 0 y 1 en la variable guardar_log
            if(!guardarLogAux.Equals("1") && !guardarLogAux.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }
            //crea la carpeta de salida del log si es que no existe
            if(!String.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }
            // The switch depends on having a path. With guardar_log 1 but ruta_log empty, the
            // result is false, and Convert.ToInt32 cannot fail here because the check above
            // allowed only "0" or "1".
            GuardarLog = (!String.IsNullOrEmpty(RutaLog)) ? Convert.ToBoolean(Convert.ToInt32(guardarLogAux))  : false;
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRODUCCION" : EnvironmentURL;

            // The check is case-insensitive through ToUpper, so "pruebas" is accepted, while
            // "TEST" throws. It throws a FileNotFoundException, which Procesar turns into an
            // ArgumentException with the same message.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }

        }

        /// <summary>
        /// Builds the authenticated client and routes by Proceso. Any error is logged to RutaLog
        /// and rethrown with ", Cargar Documento" appended. For example, a failure inside
        /// setDocumento_Afip with message X reaches the caller as "X, Envio documento Afip, Cargar
        /// Documento".
        /// </summary>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            ClsXMLFile xmlFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            try
            {
                string documenttype = xmlFile.GetValueNodo("parametros_adicionales/documment_type", "");
                // A missing cuit becomes 0. A non-numeric value throws a FormatException, which is
                // reported through the catch below.
                long CUIT = Convert.ToInt64(xmlFile.GetValueNodo("parametros_adicionales/cuit", "0"));

                String token;
                String sign;
                lock (BloqueoAccesoCliente)
                {
                    oAccesoCliente = oAccesoCliente.getAccesoCliente(EnvironmentURL, _Request.Xml_parametros_adicionales, CONDETALLES);
                    token = oAccesoCliente.Token;
                    sign = oAccesoCliente.Sign;
                }
                // Chooses the appSettings key for the endpoint URL, so changing endpoints needs
                // only configuration. A missing key yields null from AppSettings.
                string FAKE_TICK = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "Afip_Produccion" : "Afip_Test";
                string URLSoapServicio = ConfigurationManager.AppSettings[FAKE_TICK];

                AFIP.MTXCAServicePortTypeClient ServiceSoapClient = new AFIP.MTXCAServicePortTypeClient();
                // Overrides the address from the client's own binding configuration with the one
                // chosen for the environment.
                ServiceSoapClient.Endpoint.Address = new EndpointAddress(URLSoapServicio);
                AFIP.AuthRequestType Autorizacion = new AFIP.AuthRequestType();
                Autorizacion.token = token;
                Autorizacion.sign = sign;
                Autorizacion.cuitRepresentada = CUIT;

                string responseXML = "";
                string CustomerResult = string.Empty;
                // Proceso is upper-cased only for matching, while the original text is what goes
                // to the XSLT below.
                switch (_Request.Proceso.ToUpper())
                {
                    case PorcesarPeticiones_AfipArgentina_ConDetalles.CARGAR_DOCUMENTO:
                        responseXML = setDocumento_Afip(ServiceSoapClient, _Request.Xml_peticion, Autorizacion);
                        break;
                    case PorcesarPeticiones_AfipArgentina_ConDetalles.LISTAR_DOCUMENTOS:
                        responseXML = getDocumentos_Afip(ServiceSoapClient, _Request.Xml_peticion, Autorizacion, documenttype);
                        break;
                    default:
                        throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO] [ENVIAR_CLIENTE]");
                }

                SoapResponse DocumentResult = new SoapResponse();
                // The XSLT is chosen by Facturador and Proceso and turns the raw service XML into
                // the response returned to the caller.
                var outResult = XsltTransformation.TransformarXML(responseXML, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                DocumentResult.Xml = outResult;
                return DocumentResult;
            }
            catch (Exception ex)
            {
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Runs one read-only query selected by DocummentType and returns its serialized result.
        /// Query parameters for the last-authorized and single-voucher lookups come from the
        /// request XML, and any exception is rethrown as an ArgumentException with the same
        /// message.
        /// </summary>
        private static String getDocumentos_Afip(AFIP.MTXCAServicePortTypeClient ServiceSoapClient, String Xml, AFIP.AuthRequestType Autorizacion, string DocummentType)
        {
            try
            {
                AFIP.CodigoDescripcionType Errores;
                // Observaciones starts as null so the check after the switch only fires when one
                // of the two queries that fill it returned entries.
                AFIP.CodigoDescripcionType[] MisTiposComprobante, Observaciones = null, Eventos;
                AFIP.CodigoDescripcionStringType[] Monedas;
                long ultimoId;
                String responseXML = "";                

                ClsXMLFile xmlFile = new ClsXMLFile(Xml);
                #region if
                switch (DocummentType)
                {
                    case consultarTiposComprobante:
                        MisTiposComprobante = ServiceSoapClient.consultarTiposComprobante(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(MisTiposComprobante);
                        break;
                    case consultarMonedas:
                        Monedas = ServiceSoapClient.consultarMonedas(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(Monedas);
                        break;
                    case consultarAlicuotasIVA:
                        MisTiposComprobante = ServiceSoapClient.consultarAlicuotasIVA(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(MisTiposComprobante);
                        break;
                    case consultarPuntosVenta:
                        AFIP.PuntoVentaType[] MisPtosVenta = ServiceSoapClient.consultarPuntosVenta(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(MisPtosVenta);
                        break;
                    case consultarTiposDocumento:
                        MisTiposComprobante = ServiceSoapClient.consultarTiposDocumento(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(MisTiposComprobante);
                        break;
                    case consultarUnidadesMedida:
                        MisTiposComprobante = ServiceSoapClient.consultarUnidadesMedida(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(MisTiposComprobante);
                        break;
                    case consultarTiposTributo:
                        MisTiposComprobante = ServiceSoapClient.consultarTiposTributo(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(MisTiposComprobante);
                        break;
                    case consultarCondicionesIVA:
                        MisTiposComprobante = ServiceSoapClient.consultarCondicionesIVA(Autorizacion, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(MisTiposComprobante);
                        break;
                    case consultarUltimoComprobanteAutorizado:
                        AFIP.ConsultaUltimoComprobanteAutorizadoRequestType _ConsultaUltimoComprobanteAutorizadoRequest = new AFIP.ConsultaUltimoComprobanteAutorizadoRequestType();
                        // Missing nodes default to 0. Values above 32767 or non-numeric text throw
                        // while converting to Int16.
                        Int16 CodigoTipoComprobante = Convert.ToInt16(xmlFile.GetValueNodo("consultaUltimoComprobanteAutorizado/codigoTipoComprobante", "0"));
                        _ConsultaUltimoComprobanteAutorizadoRequest.codigoTipoComprobante = CodigoTipoComprobante;
                        _ConsultaUltimoComprobanteAutorizadoRequest.numeroPuntoVenta = Convert.ToInt16(xmlFile.GetValueNodo("consultaUltimoComprobanteAutorizado/numeroPuntoVenta", "0"));
                        ultimoId = ServiceSoapClient.consultarUltimoComprobanteAutorizado(Autorizacion, _ConsultaUltimoComprobanteAutorizadoRequest, out Observaciones, out Errores);
                        // This case returns the bare number, for example "125", rather than
                        // serialized XML, so the XSLT receives plain text for it.
                        responseXML = ultimoId.ToString();
                        break;
                    case consultarComprobante:
                        AFIP.ConsultaComprobanteRequestType ConsultaComprobanteRequest = new AFIP.ConsultaComprobanteRequestType();
                        ConsultaComprobanteRequest.codigoTipoComprobante = Convert.ToInt16(xmlFile.GetValueNodo("consultaComprobante/codigoTipoComprobante", "0"));
                        ConsultaComprobanteRequest.numeroPuntoVenta = Convert.ToInt16(xmlFile.GetValueNodo("consultaComprobante/numeroPuntoVenta", "0"));
                        // The voucher number is read as Int64, while the type and point of sale
                        // are Int16, matching the request type's fields.
                        ConsultaComprobanteRequest.numeroComprobante = Convert.ToInt64(xmlFile.GetValueNodo("consultaComprobante/numeroComprobante", "0"));
                        AFIP.ComprobanteType idcomprobante = ServiceSoapClient.consultarComprobante(Autorizacion, ConsultaComprobanteRequest, out Eventos, out Observaciones, out Errores);
                        responseXML = Helper_AfipArgentina.Serializar(idcomprobante);
                        break;
                    default:
                        throw new Exception("Debe digitar un proceso valido: " + Environment.NewLine +
                            "[consultarTiposComprobante] [consultarMonedas] [consultarAlicuotasIVA] [consultarPuntosVenta] [consultarTiposDocumento] " + Environment.NewLine +
                            "[consultarUnidadesMedida] [consultarTiposTributo] [consultarCondicionesIVA] [consultarUltimoComprobanteAutorizado]");
                }
                #endregion
                // The service's arrayErrores arrive in Observaciones (consultarUltimoComprobanteAutorizado, consultarComprobante).
                if (Observaciones != null)
                    throw new Exception(Observaciones[0].codigo + " - " + Observaciones[0].descripcion);
                // When Observaciones has entries, only the first code and description are reported
                // in the exception above.
                return responseXML;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message); ;
            }
        }

        /// <summary>
        /// Authorizes one voucher and returns &lt;ResultadoConsulta&gt; holding &lt;Resultado&gt;,
        /// the optional &lt;DocumentoRespuesta&gt;, the observations and the errors, in that order.
        /// Each optional part is an empty string when the service returns null for it.
        /// </summary>
        private static String setDocumento_Afip(AFIP.MTXCAServicePortTypeClient ServiceSoapClient, String Xml, AFIP.AuthRequestType Autorizacion)
        {
            try
            {
                String errores = "";
                String observaciones = "";
                String xmlResult = "";
                // Xml must be a serialized ComprobanteType, because the deserialized object is
                // sent to autorizarComprobante unchanged.
                AFIP.ComprobanteType oComprobante = (AFIP.ComprobanteType)Helper_AfipArgentina.Deserializar(Xml, typeof(AFIP.ComprobanteType));

                AFIP.ComprobanteCAEResponseType res;
                AFIP.CodigoDescripcionType[] codigosObservacion;
                AFIP.CodigoDescripcionType[] codigosError;
                AFIP.CodigoDescripcionType evento;
                AFIP.ResultadoSimpleType resultado = ServiceSoapClient.autorizarComprobante(Autorizacion, oComprobante, out res, out codigosObservacion, out codigosError, out evento);
                String resultadoTXT = "<Resultado>" + resultado.ToString() + "</Resultado>";

                /*
                 * se muestra el resultado de la transacción:
                 */
                if (res != null)
                {
                    xmlResult = Helper_AfipArgentina.Serializar(res);
                    // The closing root tag is removed first, then the declaration and opening
                    // root. This leaves only the inner elements to wrap in DocumentoRespuesta, but
                    // only when Serializar's output matches this literal text exactly.
                    xmlResult = xmlResult.Replace("</ComprobanteCAEResponseType>", "");
                    xmlResult = xmlResult.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ComprobanteCAEResponseType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                    xmlResult = "<DocumentoRespuesta>" + xmlResult + "</DocumentoRespuesta>";
                }

                /*
                 * se muestran los errores:
                 */
                if (codigosObservacion != null)
                {
                    observaciones = Helper_AfipArgentina.Serializar(codigosObservacion);
                    observaciones = observaciones.Replace("</ArrayOfCodigoDescripcionType>", "");
                    observaciones = observaciones.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfCodigoDescripcionType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                    // Observations and errors both serialize as CodigoDescripcionType. Renaming
                    // them keeps the two lists apart once they sit side by side in one document.
                    observaciones = observaciones.Replace("<CodigoDescripcionType>", "<CodigoDescripcionObservacion>");
                    observaciones = observaciones.Replace("</CodigoDescripcionType>", "</CodigoDescripcionObservacion>");
                }
                if (codigosError != null)
                {
                    errores = Helper_AfipArgentina.Serializar(codigosError);
                    errores = errores.Replace("</ArrayOfCodigoDescripcionType>", "");
                    errores = errores.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfCodigoDescripcionType xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
                    // Same stripping as for observations, with error entries renamed to
                    // CodigoDescripcionError.
                    errores = errores.Replace("<CodigoDescripcionType>", "<CodigoDescripcionError>");
                    errores = errores.Replace("</CodigoDescripcionType>", "</CodigoDescripcionError>");

                }

                // The parts are joined as plain strings with no XML parsing, so the result is
                // well-formed only if each stripped fragment is.
                var respuestaComprobarTipos = "<ResultadoConsulta>" + resultadoTXT + xmlResult + observaciones + errores + "</ResultadoConsulta>";
                return respuestaComprobarTipos;

            }
            catch (Exception ex)
            {
                // Appends a suffix so the caller's message shows the failure came from authorizing
                // the voucher.
                throw new ArgumentException(ex.Message + ", Envio documento Afip");
            }
        }

        #endregion
    }
}
