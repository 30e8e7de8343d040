/*
 * Routes a SOAP request to an invoicing REST API. Procesar parses the request's extra-parameters
 * XML and lets InicializarParametros fill per-thread settings: base URL, subscription key, log
 * path and flag, and document type. It then picks a handler from the upper-cased Proceso and
 * passes the handler's raw string through an XSLT response transformation. The GetUrl helpers
 * build endpoint addresses by appending an app-settings path, chosen by a kind such as SUCURSAL or
 * DOCUMENTO, to the base URL resolved during initialization. GetToken logs in with credentials
 * from the same XML and returns a Bearer header value; all shared state sits in [ThreadStatic]
 * fields, so initialization must run on the calling thread first.
 */
namespace TellaVo
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Net;
    using System.Xml;
    using TellaVo._Code.General;

    public partial class ProcesarPeticiones_Innapsis
    {
        private const string SINRESPUESTA = "0";

        private const string EMITIDO = "1";

        private const string RECHAZADO = "2";

        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";

        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";

        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";

        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";

        private const string ACTUALIZAR_DOCUMENTO = "ACTUALIZAR_DOCUMENTO";

        private const string DESCARGAR_DOCUMENTO = "DESCARGAR_DOCUMENTO";

        private const string SUCURSAL = "SUCURSAL";

        private const string PROCESO = "PROCESO";

        private const string FOLIO = "FOLIO";

        private const string COMPRADOR = "COMPRADOR";

        private const string EMISION = "EMISION";

        private const string DOCUMENTO = "DOCUMENTO";

        /// <summary>
        /// Each [ThreadStatic] field below has one copy per thread, so concurrent requests on
        /// different threads do not overwrite each other's settings; a thread that never ran
        /// InicializarParametros sees null or false here.
        /// </summary>
        [ThreadStatic]
        private static string ocpApimSubscriptionKey;

        [ThreadStatic]
        private static string URL_Facture;

        [ThreadStatic]
        private static string EnvironmentURL;

        [ThreadStatic]
        private static string RutaLog;

        [ThreadStatic]
        private static bool GuardarLog;

        /// <summary>
        /// Procesar compares this case-insensitively with EMISION; any other value, including the
        /// empty string used when the node is missing, sends ENVIAR_DOCUMENTO to CargarDocumento.
        /// </summary>
        [ThreadStatic]
        private static string documment_type; //EMISION - DOCUMENTO.

        /// <summary>
        /// Kept after initialization so that GetToken can read the credential nodes without parsing
        /// the request XML again.
        /// </summary>
        [ThreadStatic]
        private static XmlDocument parametros_adicionales;

        // Estados que se usan en Innapsis
        private const string REVOKE = "REVOKE";

        private const string ISSUED = "ISSUED";

        private const string REVOKED = "REVOKED";

        private const string DELIVER = "DELIVER";

        private const string DIANSTATUSES = "DIANSTATUSES";

        private const string DELIVERED = "DELIVERED";

        private const string RECEIVED = "RECEIVED";

        private const string ACCEPTANCE = "ACCEPTANCE";

        private const string ACKNOWLEDGED = "ACKNOWLEDGED";

        private const string ACCEPTED = "ACCEPTED";

        private const string REJECTED = "REJECTED";

        private const string ACKNOWLEDGE = "ACKNOWLEDGE";

        private const string SENT = "SENT";

        private const string VALIDATION = "VALIDATION";

        private const string VALIDATED = "VALIDATED";

        private const string FA = "FA";

        private const string NC = "NC";

        private const string ND = "ND";

        private const string FACTURECOL_BITSYNC = "FactureCol_BitSync";

        private const string FACTURECOL_DEBUGMODE = "FactureCol_DebugMode";

        /// <summary>
        /// Fills every thread-static setting from the optional nodes under parametros_adicionales,
        /// applying defaults, and must run before GetToken or any GetUrl helper because those read
        /// URL_Facture, RutaLog and GuardarLog. The fields are assigned one after another, so a
        /// validation exception partway through leaves the earlier fields already overwritten.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            XmlDocument xml = new XmlDocument();
            // Malformed XML makes LoadXml throw an XmlException before any field is touched.
            xml.LoadXml(_Request.Xml_parametros_adicionales);
            parametros_adicionales = xml;
            ocpApimSubscriptionKey = parametros_adicionales.SelectSingleNode("parametros_adicionales/ocpApimSubscriptionKey") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/ocpApimSubscriptionKey").InnerText.Trim() : string.Empty;
            string StrGuardarLog = parametros_adicionales.SelectSingleNode("parametros_adicionales/guardar_log") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/guardar_log").InnerText.Trim() : "0";
            RutaLog = parametros_adicionales.SelectSingleNode("parametros_adicionales/ruta_log") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/ruta_log").InnerText.Trim() : string.Empty;

            documment_type = parametros_adicionales.SelectSingleNode("parametros_adicionales/documment_type") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/documment_type").InnerText.Trim() : string.Empty;

            // A missing node defaults to "Pruebas", while an empty node is turned into "PRUEBAS"
            // further down; both pass the check because it compares upper-cased text.
            EnvironmentURL = parametros_adicionales.SelectSingleNode("parametros_adicionales/environment_url") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/environment_url").InnerText.Trim() : "Pruebas";

            // An empty value counts as "0". Anything other than exactly "1" or "0" after trimming,
            // for example "true" or "2", throws below.
            StrGuardarLog = string.IsNullOrEmpty(StrGuardarLog) ? "0" : StrGuardarLog;
            if (!StrGuardarLog.Equals("1") && !StrGuardarLog.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // The log directory is created only when logging is requested and a path is given;
            // with guardar_log "1" and an empty ruta_log nothing is created.
            if (Convert.ToBoolean(Convert.ToInt32(StrGuardarLog)) && !string.IsNullOrEmpty(RutaLog) &&!System.IO.Directory.Exists(RutaLog))
            {
                System.IO.Directory.CreateDirectory(RutaLog);
            }

            // Logging is on only with a non-empty path and flag "1". For example, guardar_log "1"
            // with ruta_log "" leaves GuardarLog false, so later log calls guarded by this flag
            // are skipped.
            GuardarLog = string.IsNullOrEmpty(RutaLog) ? false : Convert.ToBoolean(Convert.ToInt32(StrGuardarLog));

            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRUEBAS" : EnvironmentURL;
            // The check is case-insensitive, so "produccion" or "Pruebas" are accepted; any other
            // value stops initialization with an exception.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                throw new System.IO.FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }

            // Only PRODUCCION selects the production base-URL setting; PRUEBAS selects the test
            // one. If the chosen app setting is absent, URL_Facture is null and the GetUrl helpers
            // return just their path, because string concatenation treats null as empty.
            var EnvironmentURL_Innapsis = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "Innapsis_Producccion" : "Innapsis_Test";
            URL_Facture = ConfigurationManager.AppSettings[EnvironmentURL_Innapsis];
        }

        /// <summary>
        /// Función que permite procesar una peticion para el facturador Innapsis
        /// </summary>
        /// <param name="_Request">Petición SOAP</param>
        /// <returns></returns>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            // The request XML is parsed here as well as inside InicializarParametros; this copy is
            // used only to read versionXml.
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(_Request.Xml_parametros_adicionales);

            string strDocumento = "";
            SoapResponse _Response = new SoapResponse();
            // Must precede the switch, since the handlers and the documment_type test below depend
            // on the thread-static values it sets.
            InicializarParametros(_Request);

                    // versionXml is neither trimmed nor upper-cased, so only the exact text "3.0"
                    // matches the branches below; " 3.0" does not.
                    string versionXml = xml.SelectSingleNode("parametros_adicionales/versionXml") != null ? xml.SelectSingleNode("parametros_adicionales/versionXml").InnerText : "";

                    // Matching is case-insensitive: "enviar_documento" reaches the
                    // ENVIAR_DOCUMENTO case. The constant names differ from their values, e.g.
                    // CARGAR_DOCUMENTO holds "ENVIAR_DOCUMENTO".
                    switch (_Request.Proceso.ToUpper())
                    {
                        case ProcesarPeticiones_Innapsis.CARGAR_DOCUMENTO:
                            // With documment_type "emision", the new handler is chosen when
                            // versionXml is "3.0" or the facturador name matches the 3.0 literal.
                            // For example, versionXml "2.1" with another facturador falls to
                            // CargarDocumentoEmisionViejo, and any non-EMISION type goes to
                            // CargarDocumento.
                            if (documment_type.ToUpper().Equals(EMISION) && (versionXml == "3.0" || _Request.Facturador.ToUpper().Equals("FACTURE COLOMBIA 3.0")))
                            {
                                strDocumento = CargarDocumentoEmision(_Request);
                            }
                            else if (documment_type.ToUpper().Equals(EMISION) && versionXml != "3.0")
                            {
                                strDocumento = CargarDocumentoEmisionViejo(_Request);
                            }
                            else
                            {
                                strDocumento = CargarDocumento(_Request);
                            }
                            break;
                        case ProcesarPeticiones_Innapsis.DESCARGAR_DOCUMENTO:
                        // Download, list and status requests share one method; the first argument
                        // ("Descargar", "Listar" or "Consultar") selects the mode.
                        strDocumento = ListarConsultarDocumentos("Descargar", _Request);
                        break;
                        case ProcesarPeticiones_Innapsis.LISTAR_DOCUMENTOS:
                        strDocumento = ListarConsultarDocumentos("Listar", _Request);
                        break;
                        case ProcesarPeticiones_Innapsis.ACTUALIZAR_DOCUMENTO:
                        strDocumento = ActualizarDocumento(_Request);
                        break;
                        case ProcesarPeticiones_Innapsis.ESTADO_DOCUMENTO:
                        strDocumento = ListarConsultarDocumentos("Consultar", _Request);
                        break;
                        default:
                        throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO] [ACTUALIZAR_DOCUMENTO]");
                    }

            string ResultadoTransformacion = "";
            // The handler's raw result is turned into the response XML by an XSLT chosen from the
            // facturador and the original Proceso text, using the Responses transformation type.
            ResultadoTransformacion = XsltTransformation.TransformarXML(strDocumento, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

            _Response.Xml = ResultadoTransformacion;
            return _Response;
        }

        /// <summary>
        /// Only the kind DOCUMENTO (any case) has a download path; any other kind throws. The
        /// result is the base URL followed by the configured path.
        /// </summary>
        private static string GetUrlDescargar(string proceso)
        {
            string url = "";
            switch (proceso.ToUpper())
            {
                case DOCUMENTO:
                url = ConfigurationManager.AppSettings["FactureColDocumento_Descargar"];
                break;
                default:
                throw new Exception("Solo puede descargar tipo [DOCUMENTO]");
            }
            return URL_Facture + url;
        }

        /// <summary>
        /// Maps each of six kinds, case-insensitively, to its own list-path app setting and
        /// prefixes the base URL set during initialization; an unknown kind throws.
        /// </summary>
        private static string GetUrlListar(string proceso)
        {
            string url = "";
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                url = ConfigurationManager.AppSettings["FactureColSucursal_Listar"];
                break;
                case PROCESO:
                url = ConfigurationManager.AppSettings["FactureColProceso_Listar"];
                break;
                case FOLIO:
                url = ConfigurationManager.AppSettings["FactureColFolio_Listar"];
                break;
                case COMPRADOR:
                url = ConfigurationManager.AppSettings["FactureColComprador_Listar"];
                break;
                case DOCUMENTO:
                url = ConfigurationManager.AppSettings["FactureColDocumento_Listar"];
                break;
                case EMISION:
                url = ConfigurationManager.AppSettings["FactureColEmision_Listar"];
                break;
                default:
                throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + url;
        }

        /// <summary>
        /// Same six kinds as the list helper, each mapped to its own status-path setting and
        /// appended to the base URL.
        /// </summary>
        private static string GetUrlEstadoDIAN(string proceso)
        {
            string url = "";
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                url = ConfigurationManager.AppSettings["FactureColSucursal_EstadoDIAN"];
                break;
                case PROCESO:
                url = ConfigurationManager.AppSettings["FactureColProceso_EstadoDIAN"];
                break;
                case FOLIO:
                url = ConfigurationManager.AppSettings["FactureColFolio_EstadoDIAN"];
                break;
                case COMPRADOR:
                url = ConfigurationManager.AppSettings["FactureColComprador_EstadoDIAN"];
                break;
                case DOCUMENTO:
                url = ConfigurationManager.AppSettings["FactureColDocumento_EstadoDIAN"];
                break;
                case EMISION:
                url = ConfigurationManager.AppSettings["FactureColEmision_EstadoDIAN"];
                break;
                default:
                throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + url;
        }

        /// <summary>
        /// All six kinds resolve to the same app-setting key, so the kind only decides whether the
        /// call throws; the URL is identical for every accepted kind.
        /// </summary>
        private static string GetUrlEstadoDocumento(string proceso)
        {
            string url = "";
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                url = ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                break;
                case PROCESO:
                url = ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                break;
                case FOLIO:
                url = ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                break;
                case COMPRADOR:
                url = ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                break;
                case DOCUMENTO:
                url = ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                break;
                case EMISION:
                url = ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                break;
                default:
                throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + url;
        }

        /// <summary>
        /// As with GetUrlEstadoDocumento, every accepted kind gives the same URL from one setting;
        /// the switch only rejects unknown kinds.
        /// </summary>
        private static string GetUrlCicloDocumento(string proceso)
        {
            string url = "";
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                url = ConfigurationManager.AppSettings["InnapsisConsultarEstado"];
                break;
                case PROCESO:
                url = ConfigurationManager.AppSettings["InnapsisConsultarEstado"];
                break;
                case FOLIO:
                url = ConfigurationManager.AppSettings["InnapsisConsultarEstado"];
                break;
                case COMPRADOR:
                url = ConfigurationManager.AppSettings["InnapsisConsultarEstado"];
                break;
                case DOCUMENTO:
                url = ConfigurationManager.AppSettings["InnapsisConsultarEstado"];
                break;
                case EMISION:
                url = ConfigurationManager.AppSettings["InnapsisConsultarEstado"];
                break;
                default:
                throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + url;
        }

        /// <summary>
        /// Five kinds use create-path keys that share one naming pattern, while EMISION reads a key
        /// with a different prefix.
        /// </summary>
        private static string GetUrlCrear(string proceso)
        {
            string url = "";
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                url = ConfigurationManager.AppSettings["FactureColSucursal_Crear"];
                break;
                case PROCESO:
                url = ConfigurationManager.AppSettings["FactureColProceso_Crear"];
                break;
                case FOLIO:
                url = ConfigurationManager.AppSettings["FactureColFolio_Crear"];
                break;
                case COMPRADOR:
                url = ConfigurationManager.AppSettings["FactureColComprador_Crear"];
                break;
                case DOCUMENTO:
                url = ConfigurationManager.AppSettings["FactureColDocumento_Crear"];
                break;
                case EMISION:
                url = ConfigurationManager.AppSettings["InnapsisEmision_Crear"];
                break;
                default:
                throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + url;
        }

        /// <summary>
        /// Only three kinds can be updated; COMPRADOR, DOCUMENTO and EMISION throw here even though
        /// they are valid for the list and create helpers.
        /// </summary>
        private static string GetUrlActualizar(string proceso)
        {
            string url = "";
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                url = ConfigurationManager.AppSettings["FactureColSucursal_Actualizar"];
                break;
                case PROCESO:
                url = ConfigurationManager.AppSettings["FactureColProceso_Actualizar"];
                break;
                case FOLIO:
                url = ConfigurationManager.AppSettings["FactureColFolio_Actualizar"];
                break;
                default:
                throw new Exception("Solo puede actualizar tipo [SUCURSAL] [PROCESO] [FOLIO]");
            }
            return URL_Facture + url;
        }

        /// <summary>
        /// Posts the credentials from the request XML to the auth endpoint and returns "Bearer "
        /// plus the accessToken from the JSON reply. The reply is checked in a fixed order:
        /// transport error, 401, severity block, error object, then a missing token. Every failure
        /// ends in the catch below, which logs it and rethrows it as an ArgumentException.
        /// </summary>
        private static string GetToken(SoapRequest _Request)
        {
            try
            {
                //Libreria zenrilin, agregada para consumir servicios https, el metodo SecurityProtocol(), busca habilitar el tls12
                TellaVo._Code.General.ProtocolosSeguridad.SecurityProtocol();
                //seguridad
                string Username = parametros_adicionales.SelectSingleNode("parametros_adicionales/username").InnerText;
                // The username, password and contrato nodes are read without a null check, so a
                // missing node throws here and comes out through the catch below;
                // claveContingencia is optional and defaults to empty.
                string Password = parametros_adicionales.SelectSingleNode("parametros_adicionales/password").InnerText;
                string Contrato = parametros_adicionales.SelectSingleNode("parametros_adicionales/contrato").InnerText;
                string claveContingencia = parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia").InnerText.Trim() : string.Empty;

                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, "Emision de la solicitud de token.", false, "", true, "log");
                }

                // The login body is a compact JSON object with u, p and s properties; an absent
                // claveContingencia is sent as "s":"".
                var credenciales = JsonConvert.SerializeObject(new { u = Username, p = Password, s = claveContingencia });

                var cliente = URL_Facture + ConfigurationManager.AppSettings["InnapsisAuth"];
                var RestClient = new RestSharp.RestClient(cliente);
                var request = new RestSharp.RestRequest(RestSharp.Method.POST);
                request.AddHeader("cache-control", "no-cache");
                // The subscription key travels in the X-Who header and is an empty string when its
                // node was missing.
                request.AddHeader("X-Who", ocpApimSubscriptionKey);
                request.AddHeader("Content-type", "application/json");

                if (GuardarLog)
                {
                    // A copy of the body with password and contingency key masked is attached only
                    // long enough to write the request to the log, so the real secrets are not
                    // logged.
                    var credentialsWithouSensData = JsonConvert.SerializeObject(new { u = Username, p = "*******************", s = "*******************" });
                    // Imprimir Peticion antes del metodo para dejarla en el log.
                    request.AddParameter("application/json", credentialsWithouSensData, RestSharp.ParameterType.RequestBody);
                    Helper_FactureColombia.GuardarLog(RutaLog, request, cliente);
                    // The three headers added above occupy parameter positions 0 to 2, so index 3
                    // is the masked body. Adding or removing a header before this point would make
                    // this call remove the wrong parameter and send the masked body as well.
                    request.Parameters.RemoveAt(3);
                }

                // The real credentials are attached only after the masked copy was removed, so the
                // request carries exactly one body.
                request.AddParameter("application/json", credenciales, RestSharp.ParameterType.RequestBody);
                var response = RestClient.Execute(request);

                if (GuardarLog)
                {
                    // The response content is logged only for non-OK statuses, together with the
                    // status code and any transport error text.
                    Log.CreateLog(RutaLog, (response.StatusCode == HttpStatusCode.OK ? string.Empty : response.Content) + " " + response.StatusCode.ToString() + " " + response.ErrorException?.ToString() + " " + response.ErrorMessage + " Respuesta Luego de ejecutar Login", false, "", true, "log");
                }

                // A non-null ErrorMessage means the call itself failed, for example through a
                // connection problem. The message gets prefix 01 when an inner exception explains
                // it, and 02 otherwise.
                if (response.ErrorMessage != null)
                {
                    if (response.ErrorException.InnerException != null)
                    {
                        throw new ArgumentException("01 - Error: " + response.ErrorException.InnerException.Message);
                    }
                    throw new ArgumentException("02 - Error: " + response.ErrorMessage);
                }

                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, "Respuesta de login recibida: " + response.StatusCode.ToString(), false, "", true, "log");
                }

                string content = response.Content;
                var resp = RestClient.Execute<dynamic>(request).Data;
                // data is read through the top-level JSON property names in the checks below,
                // while content is parsed again with JObject where nested values are needed.
                var data = (Dictionary<string, object>)resp;

                // For 401 the message joins a fixed text with the status description and, if the
                // body is not empty, its "message" property.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    string Mensaje = "Los datos de conexion a la API de Facture Colombia son incorrectos o no tiene acceso. \n";
                    JObject obj = null;
                    if (!string.IsNullOrEmpty(content))
                    {
                        obj = JObject.Parse(content);
                        Mensaje += response.StatusDescription + (obj["message"])?.ToString();
                    }
                    else
                    {
                        Mensaje += response.StatusDescription;
                    }
                    throw new ArgumentException("03 - Error: " + Mensaje);
                }

                // A reply carrying maximumSeverityCode is always an error here: ERROR produces a
                // detailed message, and any other severity produces the generic "Bad Request
                // Error".
                if (data.ContainsKey("maximumSeverityCode"))
                {
                    var estado = data["eventItems"];
                    var jObjectRoot = JObject.Parse(content);
                    string maximumSeverityCode = (string)jObjectRoot["maximumSeverityCode"];
                    if (maximumSeverityCode.ToUpper() == "ERROR")
                    {
                        var eventItems = (JArray)jObjectRoot["eventItems"];
                        var item = (JObject)eventItems[0];
                        dynamic datosItem = item;
                        // Only the first event item is reported. For example, errorCode E1,
                        // shortDescription X and detailDescription D give a result_message of
                        // "E1-X: D"; with an empty detailDescription it is "E1-X".
                        throw new ArgumentException("04 - error: " + string.Format("<result_code>99</result_code><result_message>{0}-{1}</result_message>", datosItem.errorCode, datosItem.shortDescription + ((!string.IsNullOrEmpty((string)datosItem.detailDescription) ? ": " + (string)datosItem.detailDescription : ""))));
                    }
                    throw new ArgumentException("Bad Request Error");
                }

                // An "error" object is reported as its code and message joined by a hyphen,
                // without a numbered prefix.
                if (data.ContainsKey("error"))
                {
                    var datos = (Dictionary<string, object>)data["error"];
                    throw new ArgumentException(datos["code"].ToString() + "-" + datos["message"].ToString());
                }

                // With no accessToken the reply's "message" is used (prefix 05); without one the
                // exception carries only the prefix 06 and an empty text.
                if (!data.ContainsKey("accessToken"))
                {
                    if (data.ContainsKey("message"))
                    {
                        throw new ArgumentException("05 - Error: " + data["message"].ToString());
                    }
                    string Mensaje = "";
                    throw new ArgumentException("06 - Error: " + Mensaje);
                }

                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, " Terminando ProcesoBearer", false, "", true, "log");
                }

                // An accessToken of "abc" yields "Bearer abc", ready to use as an Authorization
                // header value.
                string Bearer = string.Format("Bearer {0}", data["accessToken"].ToString());
                return Bearer;
            }
            catch (Exception Ex)
            {
                // This log call is not guarded by GuardarLog, so failures are written to RutaLog
                // even when logging is off. The rethrow appends the stack trace, so a message such
                // as "03 - Error: ..." arrives as "03 - Error: ..., StackTrace: ...".
                Log.CreateLog(RutaLog, Ex.Message, false, "", true, "log");
                throw new ArgumentException(Ex.Message + ", StackTrace: " + Ex.StackTrace);
            }
        }
    }
}
