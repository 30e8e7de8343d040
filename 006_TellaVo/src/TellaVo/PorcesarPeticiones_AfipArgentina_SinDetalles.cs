/*
 * Handles one request for the electronic-invoice web service in its variant without detail lines.
 * Procesar first runs InicializarParametros, which reads and checks settings from the
 * additional-parameters XML into thread-static fields. It then calls CargarDocumento, which gets a
 * token and sign from the shared AccesoCliente under a lock and points a SOAP client at an address
 * taken from app settings. Proceso selects either setDocumento_Afip, which requests an
 * authorization, or getDocumentos_Afip, which runs a query chosen by documment_type. The
 * serialized reply goes through an XSLT transformation. Failures are logged and rethrown as
 * ArgumentException, each layer prefixing its own step code.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.Web;
using RestSharp;
using TellaVo._Code.Afip_Argentina;
using TellaVo.Clases;
using TellaVo.ServiceAfip_ArgentinaSinDetalle;

namespace TellaVo
{
    public class PorcesarPeticiones_AfipArgentina_SinDetalles
    {
        #region variables
        /// <summary>
        /// Proceso values, compared after upper-casing Proceso. Only CARGAR_DOCUMENTO and
        /// LISTAR_DOCUMENTOS have a branch in CargarDocumento.
        /// </summary>
        const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        /// <summary>
        /// ThreadStatic gives each thread its own copy. InicializarParametros sets it, so later
        /// steps must run on the same thread to see the value.
        /// </summary>
        [ThreadStatic]
        private static string DocummentType = "";
        const string SINDETALLE = "SinDetalle";
        /// <summary>
        /// documment_type values, compared against the upper-cased parameter. For example
        /// "FECompConsultar" and "fecompconsultar" both match.
        /// </summary>
        const string FECompConsultar = "FECOMPCONSULTAR";
        const string FECompUltimoAutorizado = "FECOMPULTIMOAUTORIZADO";
        const string FEParamGetCotizacion = "FEPARAMGETCOTIZACION";
        const string FEParamGetTiposMonedas = "FEPARAMGETTIPOSMONEDAS";
        const string FEParamGetTiposCbte = "FEPARAMGETTIPOSCBTE";
        const string FEParamGetTiposConcepto = "FEPARAMGETTIPOSCONCEPTO";
        const string FEParamGetTiposDoc = "FEPARAMGETTIPOSDOC";
        const string FEParamGetTiposIva = "FEPARAMGETTIPOSIVA";
        const string FEParamGetTiposOpcional = "FEPARAMGETTIPOSOPCIONAL";
        const string FEParamGetTiposPaises = "FEPARAMGETTIPOSPAISES";
        const string FEParamGetTiposTributos = "FEPARAMGETTIPOSTRIBUTOS";
        const string FEParamGetPtosVenta = "FEPARAMGETPTOSVENTA";
        /// <summary>
        /// XPath into the additional-parameters XML that selects the query in getDocumentos_Afip.
        /// </summary>
        const string DOCUMENT_TYPE = "parametros_adicionales/documment_type";
        [ThreadStatic]
        private static string strValidacion = "";
        [ThreadStatic]
        private static string UrlServiceWeb = "";
        [ThreadStatic]
        private static string EnvironmentURL;
        [ThreadStatic]
        private static string RutaLog;
        [ThreadStatic]
        private static bool GuardarLog;
        /// <summary>
        /// Shared by all threads, unlike the thread-static fields above. CargarDocumento replaces
        /// it with the result of getAccesoCliente while holding BloqueoAccesoCliente.
        /// </summary>
        static AccesoCliente oAccesoCliente = new AccesoCliente();
        private static readonly object BloqueoAccesoCliente = new object();
        #endregion
        /// <summary>
        /// Entry point. The parameters must be set up before CargarDocumento, because it reads
        /// DocummentType, EnvironmentURL and the log settings from the thread-static fields.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            try
            {
                SoapResponse oResponse = new SoapResponse();

                InicializarParametros(_Request);
                Log.CreateLog("Iniciando Procesar - " + DocummentType, false, "", true, "log");

                oResponse = CargarDocumento(_Request);

                Log.CreateLog("Finalizando Procesar - " + DocummentType, false, "", true, "log");

                return oResponse;
            }
            catch (Exception ex)
            {
                Log.CreateLog("Error Procesar Sin detalles:" + ex.Message + "  - " + DocummentType, false, "", true, "log");
                // Whatever the original exception type, callers receive an ArgumentException
                // carrying only the message.
                throw new ArgumentException(ex.Message);
            }
        }
        #region privados
        /// <summary>
        /// Parses Xml_parametros_adicionales and sets the thread-static fields and the static Log
        /// settings. It throws on an invalid guardar_log or environment_url value, and when logging
        /// is requested without a path.
        /// </summary>
        static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile oXMLRequest = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            DocummentType = oXMLRequest.GetValueNodo(DOCUMENT_TYPE, "");

            string Parameter_username = oXMLRequest.GetValueNodo("parametros_adicionales/username", "");
            string Parameter_password = oXMLRequest.GetValueNodo("parametros_adicionales/password", "");
            // PRUEBAS is passed as the default value. An empty result is still turned into
            // PRODUCCION further down.
            EnvironmentURL = oXMLRequest.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            string Guardar_log = oXMLRequest.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = oXMLRequest.GetValueNodo("parametros_adicionales/ruta_log", "");

            // An empty flag counts as "0". Any value other than "1" or "0" is rejected, for
            // example "2" or "true".
            Guardar_log = string.IsNullOrEmpty(Guardar_log) ? "0" : Guardar_log;
            if (!((Guardar_log.Equals("1")) || (Guardar_log.Equals("0"))))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // When logging is on, a log path is required.
            if (Guardar_log.Equals("1"))
            {
                if (string.IsNullOrEmpty(RutaLog))
                {
                    throw new Exception("La ruta del log es solicitada");
                }
            }


            // The directory is created whenever a path is given, even when guardar_log is "0".
            if (!string.IsNullOrEmpty(RutaLog) && !System.IO.Directory.Exists(RutaLog))
            {
                System.IO.Directory.CreateDirectory(RutaLog);
                Log.CreateLog(RutaLog, "Iniciando log", false, "", true, "log");
            }


            // Logging is on only with a path and the flag "1". For example guardar_log "1" with
            // ruta_log "C:\logs" gives true, and an empty path gives false.
            GuardarLog = (string.IsNullOrEmpty(RutaLog)) ? false : Convert.ToBoolean(Convert.ToInt32(Guardar_log));
            // Log holds these as static settings, which all later Log.CreateLog calls use.
            Log.RutaLog = RutaLog;
            Log.bitLog = GuardarLog;

            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRODUCCION" : EnvironmentURL;
            // The check is case-insensitive, so "pruebas" passes. Any other value stops processing
            // here.
            if ((EnvironmentURL.ToUpper() != "PRODUCCION") && (EnvironmentURL.ToUpper() != "PRUEBAS"))
            {
                throw new System.IO.FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
        }
        #region CargarDocumentos

        /// <summary>
        /// Builds the authentication from cuit plus the token and sign, sets the client endpoint
        /// from configuration, and dispatches on Proceso. The resulting XML is then transformed for
        /// the caller.
        /// </summary>
        static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            // Seguimiento records the last step reached. The catch puts it in front of the error
            // message so a failure can be located, for example "CD006 ...".
            string Seguimiento = "CD001";

            ClsXMLFile oXMLRequest = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            try
            {
                Seguimiento = "CD002";
                // A missing cuit gives 0. A non-numeric value throws and is reported as CD002.
                Int64 Cuit = Convert.ToInt64(oXMLRequest.GetValueNodo("parametros_adicionales/cuit", "0"));
                Log.CreateLog("Iniciando DocummentType:" + DocummentType, false, "", true, "log");

                Seguimiento = "CD003";
                strValidacion += "obtener acceso cliente; \r\n";
                string Token;
                string Sign;
                // Only one thread at a time refreshes or reads the shared client access. Token and
                // Sign are copied inside the lock so the pair comes from the same AccesoCliente.
                lock (BloqueoAccesoCliente)
                {
                    oAccesoCliente = oAccesoCliente.getAccesoCliente(EnvironmentURL, _Request.Xml_parametros_adicionales, SINDETALLE);

                    Seguimiento = "CD004";
                    Token = oAccesoCliente.Token;
                    Sign = oAccesoCliente.Sign;
                }
                Log.CreateLog(string.Format("Iniciando Token, GenerationTime:{0}, ExpirationTime:{1}", oAccesoCliente.GenerationTime, oAccesoCliente.ExpirationTime), false, "", true, "log");

                Seguimiento = "CD005";
                strValidacion += "cargando servicio; \r\n";
                var oServiceSoapClient = new ServiceSoapClient();
                // The app-settings key depends on the environment: PRODUCCION uses the production
                // key, anything else the test key.
                var UrlAfipWS_Type = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "Afip_Produccion_SinDetalle" : "Afip_Test_SinDetalle";

                Seguimiento = "CD006";
                // A missing key gives null, which the EndpointAddress constructor rejects. That
                // failure is reported under CD006.
                var oUrlAfipWS = ConfigurationManager.AppSettings[UrlAfipWS_Type];
                UrlServiceWeb = oUrlAfipWS;
                oServiceSoapClient.Endpoint.Address = new EndpointAddress(oUrlAfipWS);

                Seguimiento = "CD007";
                // The same authentication object is passed to every service call below.
                var oAuth = new FEAuthRequest();
                Seguimiento = "CD008";
                oAuth.Token = Token;
                oAuth.Sign = Sign;
                oAuth.Cuit = Cuit;

                string Xml = "";
                string strError = string.Empty;
               
                switch (_Request.Proceso.ToUpper())
                {
                    case CARGAR_DOCUMENTO:
                        Seguimiento = "CD009";
                        Log.CreateLog(string.Format("Emitir Sin Detalles - ServiceSoapClient: {0}, DocumentType: {1}", oServiceSoapClient.Endpoint.Address.ToString() + " - " + oServiceSoapClient.Endpoint.ListenUri.ToString(), DocummentType), false, "", true, "log");
                        Seguimiento = "CD009A";
                        Xml = setDocumento_Afip(oServiceSoapClient, _Request.Xml_peticion, oAuth);
                        break;
                    case LISTAR_DOCUMENTOS:
                        Seguimiento = "CD010";
                        Log.CreateLog(string.Format("Consultar Sin Detalles - ServiceSoapClient: {0}, DocumentType: {1}", oServiceSoapClient.Endpoint.Address.ToString() + " - " + oServiceSoapClient.Endpoint.ListenUri.ToString(), DocummentType), false, "", true, "log");
                        Xml = getDocumentos_Afip(oServiceSoapClient, _Request.Xml_peticion, oAuth, DocummentType);
                        break;
                    // Any other Proceso value throws, including ESTADO_DOCUMENTO and
                    // ENVIAR_CLIENTE, even though the message lists them.
                    default: throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO] [ENVIAR_CLIENTE]");
                }

                Seguimiento = "CD011";
                SoapResponse oSoapResponse = new SoapResponse();
                // The raw service XML is turned into the caller's response format. Facturador and
                // Proceso are passed along with it.
                var Response = XsltTransformation.TransformarXML(Xml, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

                Seguimiento = "CD012";
                oSoapResponse.Xml = Response;
                return oSoapResponse;
            }
            catch (Exception ex)
            {

                // Inner methods already prefix their own codes, so a message can read like "CD009A
                // SDA01 ...".
                Log.CreateLog(Seguimiento + " Error - Cargar Documento: " + ex.Message, false, "", true, "log");
                throw new ArgumentException(Seguimiento + " " + ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Runs the query named by DocummentType and returns the serialized service response. Some
        /// queries read their inputs from Xml_peticion, and most take only the authentication.
        /// </summary>
        static string getDocumentos_Afip(ServiceSoapClient ServiceSoapClient, string Xml_peticion, FEAuthRequest Autorizacion, string DocummentType)
        {
            string seguimiento = "";
            try
            {
                string xml = "";
                ClsXMLFile oXMLRequest = new ClsXMLFile(Xml_peticion);
                seguimiento = "Seleccion del tipo de documento";
                // The match ignores letter case. The DocummentType parameter hides the
                // thread-static field of the same name.
                switch (DocummentType.ToUpper())
                {
                    case FECompConsultar:
                        {
                            seguimiento = "Deserializar el xmp peticion //FECompConsultar";
                            // The whole request XML must deserialize into the query request type.
                            var oRequest = (FECompConsultaReq)Helper_AfipArgentina.Deserializar(Xml_peticion, typeof(FECompConsultaReq));
                            seguimiento = "Envio el objeto peticion //FECompConsultar";
                            var oResponse = ServiceSoapClient.FECompConsultar(Autorizacion, oRequest);
                            seguimiento = "Serializa la respuesta //FECompConsultar";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            seguimiento = "Finaliza serializa la respuesta //FECompConsultar";
                            break;
                        }
                    case FECompUltimoAutorizado:
                        {
                            seguimiento = "Obtieniendo valor FECompUltimoAutorizado/CbteTipo";
                            // Missing CbteTipo or PtoVta nodes default to 0. Non-numeric text
                            // throws and is reported with this step's seguimiento text.
                            int CbteTipo = Convert.ToInt32(oXMLRequest.GetValueNodo("FECompUltimoAutorizado/CbteTipo", "0"));
                            seguimiento = "Obtieniendo valor FECompUltimoAutorizado/PtoVta";
                            int PtoVta = Convert.ToInt32(oXMLRequest.GetValueNodo("FECompUltimoAutorizado/PtoVta", "0"));
                            seguimiento = "Obtieniendo ServiceSoapClient.FECompUltimoAutorizado";
                            var oResponse = ServiceSoapClient.FECompUltimoAutorizado(Autorizacion, PtoVta, CbteTipo);
                            seguimiento = "Serializa la respuesta //FECompUltimoAutorizado";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetCotizacion:
                        {
                            seguimiento = "Obtieniendo valor FEParamGetCotizacion/MonId";
                            // A missing MonId is sent as an empty string.
                            string MonId = oXMLRequest.GetValueNodo("FEParamGetCotizacion/MonId", "");
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetCotizacion";
                            var oResponse = ServiceSoapClient.FEParamGetCotizacion(Autorizacion, MonId);
                            seguimiento = "Serializa la respuesta //FEParamGetCotizacion";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposMonedas:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposMonedas";
                            // The parameter lists in this and the following cases need only the
                            // authentication.
                            var oResponse = ServiceSoapClient.FEParamGetTiposMonedas(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposMonedasResponse";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposCbte:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposCbte";
                            var oResponse = ServiceSoapClient.FEParamGetTiposCbte(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposCbte";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposConcepto:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposConcepto";
                            var oResponse = ServiceSoapClient.FEParamGetTiposConcepto(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposConcepto";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposDoc:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposDoc";
                            var oResponse = ServiceSoapClient.FEParamGetTiposDoc(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposDoc";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposIva:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposIva";
                            var oResponse = ServiceSoapClient.FEParamGetTiposIva(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposIva";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposOpcional:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposOpcional";
                            var oResponse = ServiceSoapClient.FEParamGetTiposOpcional(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposOpcional";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposPaises:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposPaises";
                            var oResponse = ServiceSoapClient.FEParamGetTiposPaises(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposPaises";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetTiposTributos:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetTiposTributos";
                            var oResponse = ServiceSoapClient.FEParamGetTiposTributos(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEParamGetTiposTributos";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    case FEParamGetPtosVenta:
                        {
                            seguimiento = "Obtieniendo ServiceSoapClient.FEParamGetPtosVenta";
                            var oResponse = ServiceSoapClient.FEParamGetPtosVenta(Autorizacion);
                            seguimiento = "Serializa la respuesta //oFEPtoVentaResponse";
                            xml = Helper_AfipArgentina.Serializar(oResponse);
                            break;
                        }
                    default:
                        // An unknown type throws, naming the value received and listing the valid
                        // ones.
                        throw new Exception("Sin Detalles - 'parametros_adicionales/documment_type' recibido: " + DocummentType + ", debe digitar un 'parametros_adicionales/documment_type' valido: \r\n" +
                        "[FECompConsultar] [FECompUltimoAutorizado] [FEParamGetCotizacion] [FEParamGetTiposMonedas] [FEParamGetTiposCbte] \r\n" +
                        "[FEParamGetTiposConcepto] [FEParamGetTiposDoc] [FEParamGetTiposIva] [FEParamGetTiposOpcional] [FEParamGetTiposPaises] \r\n" +
                        "[FEParamGetTiposTributos] [FEParamGetPtosVenta]");

                }

                return xml;
            }
            catch (Exception ex)
            {
                Log.CreateLog(string.Format("Error - get Documento Afip: {0}, Seguimiento: {1}", ex.Message, seguimiento), false, "", true, "log");
                // The seguimiento text is appended so the caller sees which step failed.
                throw new ArgumentException(ex.Message + ", seguimiento: " + seguimiento);
            }
        }
        #region emitir documento electronico sin detalles
        /// <summary>
        /// Deserializes the request, asks the service for authorization, and copies every
        /// observation of every detail into the top-level Errors array. Callers then find all
        /// problems in one list.
        /// </summary>
        static string setDocumento_Afip(ServiceSoapClient ServiceSoapClient, string Xml_peticion, FEAuthRequest Autorizacion)
        {
            string Seguimiento = "";
            string Xml = "";
            try
            {
                Seguimiento = "SDA00";
                var oRequest = (FECAERequest)Helper_AfipArgentina.Deserializar(Xml_peticion, typeof(FECAERequest));

                Seguimiento = "SDA01";
                var oResponse = ServiceSoapClient.FECAESolicitar(Autorizacion, oRequest);

                // Serialized right away so the catch can include the raw response if the merge
                // below fails.
                Xml = Helper_AfipArgentina.Serializar(oResponse);

                Seguimiento = "SDA02";
                FECAEDetResponse[] DetResp = oResponse.FeDetResp;
                Err[] Errores = oResponse.Errors;

                // With no detail responses, Errors is left as the service returned it.
                if (DetResp != null)
                {
                    Seguimiento = "SDA03";
                    foreach (var Det in DetResp)
                    {
                        Seguimiento = "SDA04";
                        global::TellaVo.ServiceAfip_ArgentinaSinDetalle.Obs[] Observaciones = Det.Observaciones;
                        if (Observaciones != null)
                        {
                            Seguimiento = "SDA05";
                            foreach (var Observacion in Observaciones)
                            {
                                Seguimiento = "SDA06";
                                // If the service sent no errors, an empty array is created so the
                                // resize below has something to grow.
                                if (Errores == null)
                                {
                                    Seguimiento = "SDA07";
                                    oResponse.Errors = new Err[] { };
                                    Errores = oResponse.Errors;
                                }

                                Seguimiento = "SDA08";
                                // Array.Resize allocates a new array and points only the local
                                // variable at it, so oResponse.Errors must be assigned again
                                // afterward. For example, 1 error plus 2 observations ends with 3
                                // entries.
                                Array.Resize<Err>(ref Errores, Errores.Length + 1);

                                Errores[Errores.Length - 1] = new Err();
                                // Each observation keeps its Code, Msg and ExtensionData as a new
                                // Err entry.
                                Errores[Errores.Length - 1].ExtensionData = Observacion.ExtensionData;
                                Errores[Errores.Length - 1].Code = Observacion.Code;
                                Errores[Errores.Length - 1].Msg = Observacion.Msg;
                            }
                        }
                    }
                    Seguimiento = "SDA09";
                    // Points the response at the grown array.
                    oResponse.Errors = Errores;
                }

                Seguimiento = "SDA10";
                // Serialized again so the returned XML includes the merged errors.
                string xml = Helper_AfipArgentina.Serializar(oResponse);
                Seguimiento = "SDA11";
                return xml;
            }
            catch (Exception ex)
            {
                Log.CreateLog(Seguimiento + " Error - Set Documento Afip: " + ex.Message + " - Response: " + Xml, false, "", true, "log");
                throw new ArgumentException(Seguimiento + " " + ex.Message + " - Response: " + Xml);
            }

        }
        #endregion
        /// <summary>
        /// Posts a raw SOAP envelope to UrlServiceWeb with the given SOAPAction header and returns
        /// the RestSharp response. When GuardarLog is set, it logs both the request and a status
        /// summary.
        /// </summary>
        static IRestResponse Send(string requestXml, string soapaction)
        {
            try
            {

                var client = new RestClient(UrlServiceWeb);
                var request = new RestRequest(Method.POST);

                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "text/xml");
                request.AddHeader("soapaction", soapaction);
                request.AddParameter("text/xml", requestXml, ParameterType.RequestBody);

                // The request is logged before execution, so it is recorded even if the call
                // fails.
                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(RutaLog, request, UrlServiceWeb);
                }

                IRestResponse response = client.Execute(request);
                if (GuardarLog)
                {
                    // Summarizes transport status, any exception, the error message and the HTTP
                    // status description for the log.
                    string strRespons = string.Format("Estado: {0}", response.ResponseStatus) +
                                        string.Format("- Error Exception: {0}", response.ErrorException) +
                                        "- Error Mensaje: " + response.ErrorMessage +
                                        "- Estado Descipcion: " + response.StatusDescription;

                    Helper_FactureColombia.GuardarLog(RutaLog, strRespons, UrlServiceWeb);
                }
                return response;
            }
            catch (Exception ex)
            {
                // Errors are rethrown as ArgumentException carrying only the message.
                throw new ArgumentException(ex.Message);
            }
        }

        #endregion
        #endregion
    }
}
