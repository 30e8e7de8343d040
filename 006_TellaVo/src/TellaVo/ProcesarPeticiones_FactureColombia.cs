/*
 * Sends electronic-document requests from SOAP callers to the Facture Colombia REST API and
 * returns the reply as XML. Procesar reads the request's additional-parameters XML into per-thread
 * fields through InicializarParametros, then dispatches on the process name. Documents of type
 * EMISION are issued through the PLColab client library. Other creates and updates, lists,
 * downloads and status queries go through RestSharp calls that carry a bearer token from GetToken
 * and a URL built from a configured base plus a path with placeholders. Every result passes
 * through an XSLT response transformation before it goes back to the caller.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Xml;
using System.Configuration;
using System.IO;
using System.Collections.Generic;
using TellaVo._Code.General;
using PLColab.Client.Core.Model.Requests;
using PLColab.Client.Core.Model.Responses;
using TellaVo.Clases;
using RestSharp;
using Newtonsoft.Json;
using TellaVo._Code.Colombia.Facture;
using System.Net;
using PLColab.Client.Api.Public;
using System.Data.SqlClient;
using static PLColab.Client.Core.Model.Requests.IssueRequest;
using Newtonsoft.Json.Linq;

namespace TellaVo
{
    /// <summary>
    /// Static gateway with no instance state; all shared settings live in [ThreadStatic] fields, so
    /// a request has to be handled start to finish on one thread after InicializarParametros has
    /// run on it.
    /// </summary>
    public class ProcesarPeticiones_FactureColombia
    {
        #region Constantes
        /// <summary>
        /// The three single-digit stage states ("0" no answer, "1" issued or positive, "2"
        /// rejected) are joined in pairs into the two-digit result codes that
        /// ListarConsultarDocumentos returns, for example "1" + "2" gives "12".
        /// </summary>
        private const string SINRESPUESTA = "0";
        private const string EMITIDO = "1";
        private const string RECHAZADO = "2";
        /// <summary>
        /// Process names are compared with the caller's Proceso after ToUpper, so the request may
        /// use any casing; the values here, not the constant names, are what a caller must send.
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        private const string ACTUALIZAR_DOCUMENTO = "ACTUALIZAR_DOCUMENTO";
        private const string DESCARGAR_DOCUMENTO = "DESCARGAR_DOCUMENTO";
        /// <summary>
        /// Document kinds used as the switch keys of the GetUrl* helpers; documment_type is
        /// upper-cased before it is compared with them.
        /// </summary>
        private const string SUCURSAL = "SUCURSAL";
        private const string PROCESO = "PROCESO";
        private const string FOLIO = "FOLIO";
        private const string COMPRADOR = "COMPRADOR";
        private const string EMISION = "EMISION";
        private const string DOCUMENTO = "DOCUMENTO";
        /// <summary>
        /// Sent as the X-Who header on every REST call and given to the issue module as Auth_Who;
        /// an empty string when the parameter node is absent.
        /// </summary>
        [ThreadStatic]
        private static string ocpApimSubscriptionKey;

        /// <summary>
        /// [ThreadStatic] applies to all three fields declared here, so each thread keeps its own
        /// base URL, environment name and log folder; on a thread where InicializarParametros has
        /// not run they are null.
        /// </summary>
        [ThreadStatic]
        static string URL_Facture, EnvironmentURL, RutaLog;
        /// <summary>
        /// True only when guardar_log is 1 and ruta_log is not empty; every optional log call
        /// checks it first.
        /// </summary>
        [ThreadStatic]
        static bool GuardarLog;
        /// <summary>
        /// documment_type selects the URL family and names the root element of the XML results, and
        /// CargarDocumento overwrites it with EMISION for the rest of the thread's work.
        /// xrefdocumenttype holds the short document code that picks the issue document type.
        /// </summary>
        [ThreadStatic]
        static string versionFacture, documment_type, xrefdocumenttype;
        /// <summary>
        /// The parsed additional-parameters XML; GetToken and CargarDocumentoEmision_New read
        /// credentials and options from it, so InicializarParametros must run first on the same
        /// thread.
        /// </summary>
        [ThreadStatic]
        private static System.Xml.XmlDocument parametros_adicionales;

        /// <summary>
        /// Lifecycle stage names and values as they appear in the status JSON; the switches in
        /// getValidacionLineaTiempo use the same strings as literals, so a change has to be made in
        /// both places.
        /// </summary>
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
        /// <summary>
        /// Short document codes expected in x-ref-documenttype; CargarDocumentoEmision_New maps
        /// each one to a library document type with a case-sensitive match.
        /// </summary>
        private const string FA = "FA";
        private const string NC = "NC";
        private const string ND = "ND";
        private const string FC = "FC";
        private const string SA = "SA";
        private const string NA = "NA";
        /// <summary>
        /// Names of appSettings keys; the code reads both through the same literal strings, not
        /// through these constants.
        /// </summary>
        private const string FACTURECOL_BITSYNC = "FactureCol_BitSync";
        private const string FACTURECOL_DEBUGMODE = "FactureCol_DebugMode";
        #endregion

        #region Coneccion DB
        /// <summary>
        /// Parses Xml_parametros_adicionales and fills every per-thread setting, checks guardar_log
        /// and environment_url, creates the log folder when needed, and resolves the base URL that
        /// all GetUrl* helpers and GetToken build on. Malformed XML or an invalid value throws
        /// before any network call is made.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            var parametros_adicionales_kz = new XmlDocument();
            parametros_adicionales_kz.LoadXml(_Request.Xml_parametros_adicionales);
            parametros_adicionales = parametros_adicionales_kz;
            // Each optional node follows the same rule: take its trimmed text if it exists,
            // otherwise a default, so a missing node never raises here.
            ocpApimSubscriptionKey = parametros_adicionales.SelectSingleNode("parametros_adicionales/ocpApimSubscriptionKey") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/ocpApimSubscriptionKey").InnerText.Trim() : string.Empty;
            string log = parametros_adicionales.SelectSingleNode("parametros_adicionales/guardar_log") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/guardar_log").InnerText.Trim() : "0";
            RutaLog = parametros_adicionales.SelectSingleNode("parametros_adicionales/ruta_log") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/ruta_log").InnerText.Trim() : string.Empty;
            documment_type = parametros_adicionales.SelectSingleNode("parametros_adicionales/documment_type") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/documment_type").InnerText.Trim() : string.Empty;
            xrefdocumenttype = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype").InnerText.Trim() : string.Empty;
            // A missing environment_url node defaults to "Pruebas"; an empty node is turned into
            // "PRUEBAS" a few lines below. Both pass the check, because the comparison is made on
            // the upper-cased value.
            EnvironmentURL = parametros_adicionales.SelectSingleNode("parametros_adicionales/environment_url") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/environment_url").InnerText.Trim() : "Pruebas";
            // Unlike the other values, versionXml is not trimmed, so " 3.0" with a space would not
            // match the "3.0" check in CargarDocumentoEmision_New.
            versionFacture = parametros_adicionales_kz.SelectSingleNode("parametros_adicionales/versionXml") != null ? parametros_adicionales_kz.SelectSingleNode("parametros_adicionales/versionXml").InnerText : "";
            // An empty guardar_log counts as "0"; any other value besides "0" or "1" stops the
            // request with an exception, because Convert.ToInt32 below depends on that.
            log = string.IsNullOrEmpty(log) ? "0" : log;
            if (!(log.Equals("1")) & !(log.Equals("0")))
                throw (new System.Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0"));
            // The log folder is created only when logging is switched on and a path is given; with
            // logging off, a missing folder is left alone.
            if (Convert.ToBoolean(Convert.ToInt32(log)) & !(string.IsNullOrEmpty(RutaLog)) && !System.IO.Directory.Exists(RutaLog))
                System.IO.Directory.CreateDirectory(RutaLog);
            // A flag of 1 without a ruta_log leaves logging off, since there would be no folder to
            // write to.
            GuardarLog = !(string.IsNullOrEmpty(RutaLog)) ? Convert.ToBoolean(Convert.ToInt32(log)) : false;
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRUEBAS" : EnvironmentURL;
            // Example: "produccion" is upper-cased to "PRODUCCION" and accepted; "QA" throws with
            // a message listing the two allowed values.
            if (!(EnvironmentURL.ToUpper() == "PRODUCCION") & !(EnvironmentURL.ToUpper() == "PRUEBAS"))
                throw (new System.IO.FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS."));
            // The environment picks which appSettings key holds the base URL; a key missing from
            // configuration leaves URL_Facture null, and the URL concatenations that follow then
            // start from an empty string.
            string EnvironmentURL_Code = (EnvironmentURL.ToUpper().Equals("PRODUCCION")) ? "FactureCol_Producccion" : "FactureCol_Test";
            URL_Facture = System.Configuration.ConfigurationManager.AppSettings[EnvironmentURL_Code];
        }

        /// <summary>
        /// Entry point. It loads the per-thread parameters, routes the request by process name, and
        /// passes the raw XML result through the configured response XSLT for this biller and
        /// process before wrapping it in a SoapResponse. Exceptions thrown by the handlers are not
        /// caught here and reach the caller unchanged.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            var parametros_adicionales_kz = new XmlDocument();
            parametros_adicionales_kz.LoadXml(_Request.Xml_parametros_adicionales);
            string resultado = "";
            SoapResponse _Response = new SoapResponse();
            InicializarParametros(_Request);
            // Only five process names are routed; anything else, including an empty name, ends in
            // the exception. Proceso must not be null, because ToUpper is called on it.
            switch (_Request.Proceso.ToUpper())
            {
                case CARGAR_DOCUMENTO:
                    // Sending a document takes one of two paths: EMISION goes through the PLColab
                    // issue client, and every other type is posted as JSON through
                    // CargarDocumento.
                    if (documment_type.ToUpper().Equals(EMISION))
                        resultado = CargarDocumentoEmision_New(_Request);
                    else
                        resultado = CargarDocumento(_Request);
                    break;
                // Download, list and status share one handler; the first argument decides which
                // URL family it uses and whether the body is fetched as bytes.
                case DESCARGAR_DOCUMENTO:
                    resultado = ListarConsultarDocumentos("Descargar", _Request);
                    break;
                case LISTAR_DOCUMENTOS:
                    resultado = ListarConsultarDocumentos("Listar", _Request);
                    break;
                case ACTUALIZAR_DOCUMENTO:
                    resultado = ActualizarDocumento(_Request);
                    break;
                case ESTADO_DOCUMENTO:
                    resultado = ListarConsultarDocumentos("Consultar", _Request);
                    break;
                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO] [ACTUALIZAR_DOCUMENTO]");
            }
            // The transformation gets the original Proceso text, not the upper-cased value used in
            // the switch.
            resultado = XsltTransformation.TransformarXML(resultado, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
            _Response.Xml = resultado;
            return _Response;
        }
        #endregion

        #region Funciones generales 

        /// <summary>
        /// Obtener la URL para el proceso de Descarga de documentos
        /// </summary>
        /// <param name="proceso">Tipo del proceso digitado por el usuario</param>
        /// <returns></returns>
        private static string GetUrlDescargar(string proceso)
        {
            string UrlComodin = "";
            // Only DOCUMENTO can be downloaded; the appSettings value is a path that is appended
            // to the environment base URL.
            switch (proceso.ToUpper())
            {
                case DOCUMENTO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColDocumento_Descargar"];
                    break;
                default:
                    throw new Exception("Solo puede descargar tipo [DOCUMENTO]");
            }
            return URL_Facture + UrlComodin;
        }

        /// <summary>
        /// Obtener las URL por el proceso de Listados
        /// </summary>
        /// <param name="proceso">Tipo del proceso digitado por el usuario</param>
        /// <returns></returns>
        private static string GetUrlListar(string proceso)
        {
            string UrlComodin = "";
            // Each supported kind maps to its own appSettings key of the form
            // FactureCol<Kind>_Listar; unknown kinds throw, so the caller gets no partial URL.
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColSucursal_Listar"];
                    break;
                case PROCESO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColProceso_Listar"];
                    break;
                case FOLIO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColFolio_Listar"];
                    break;
                case COMPRADOR:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColComprador_Listar"];
                    break;
                case DOCUMENTO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColDocumento_Listar"];
                    break;
                case EMISION:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_Listar"];
                    break;
                default:
                    throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + UrlComodin;
        }

        /// <summary>
        /// Same mapping as GetUrlListar, but the keys end in _EstadoDIAN.
        /// </summary>
        private static string GetUrlEstadoDIAN(string proceso)
        {
            string UrlComodin = "";
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColSucursal_EstadoDIAN"];
                    break;
                case PROCESO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColProceso_EstadoDIAN"];
                    break;
                case FOLIO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColFolio_EstadoDIAN"];
                    break;
                case COMPRADOR:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColComprador_EstadoDIAN"];
                    break;
                case DOCUMENTO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColDocumento_EstadoDIAN"];
                    break;
                case EMISION:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_EstadoDIAN"];
                    break;
                default:
                    throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + UrlComodin;
        }

        private static string GetUrlEstadoDocumento(string proceso)
        {
            string UrlComodin = "";
            // Every accepted kind resolves to the same FactureColEmision_EstadoDocumento key; the
            // switch only rejects kinds outside the six listed ones.
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                    break;
                case PROCESO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                    break;
                case FOLIO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                    break;
                case COMPRADOR:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                    break;
                case DOCUMENTO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                    break;
                case EMISION:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_EstadoDocumento"];
                    break;
                default:
                    throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + UrlComodin;
        }

        private static string GetUrlCicloDocumento(string proceso)
        {
            string UrlComodin = "";
            // Same shape as GetUrlEstadoDocumento but reads FactureColEmision_CicloDocumento;
            // ListarConsultarDocumentos picks this one when Activar_CicloDocumento is "1".
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_CicloDocumento"];
                    break;
                case PROCESO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_CicloDocumento"];
                    break;
                case FOLIO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_CicloDocumento"];
                    break;
                case COMPRADOR:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_CicloDocumento"];
                    break;
                case DOCUMENTO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_CicloDocumento"];
                    break;
                case EMISION:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_CicloDocumento"];
                    break;
                default:
                    throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + UrlComodin;
        }

        /// <summary>
        /// Obtener la URL por el proceso de Crear documentos
        /// </summary>
        /// <param name="proceso">Tipo del proceso digitado por el usuario</param>
        /// <returns></returns>
        private static string GetUrlCrear(string proceso)
        {
            string UrlComodin = "";
            // Picks the creation path per kind; CargarDocumento always calls it with EMISION,
            // because it sets documment_type to that value first.
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColSucursal_Crear"];
                    break;
                case PROCESO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColProceso_Crear"];
                    break;
                case FOLIO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColFolio_Crear"];
                    break;
                case COMPRADOR:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColComprador_Crear"];
                    break;
                case DOCUMENTO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColDocumento_Crear"];
                    break;
                case EMISION:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColEmision_Crear"];
                    break;
                default:
                    throw new Exception("Solo puede listar tipo [SUCURSAL] [PROCESO] [FOLIO] [COMPRADOR] [DOCUMENTO] [EMISION]");
            }
            return URL_Facture + UrlComodin;
        }

        private static string GetUrlActualizar(string proceso)
        {
            string UrlComodin = "";
            // Only SUCURSAL, PROCESO and FOLIO can be updated; other kinds, including EMISION,
            // throw before any token is requested.
            switch (proceso.ToUpper())
            {
                case SUCURSAL:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColSucursal_Actualizar"];
                    break;
                case PROCESO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColProceso_Actualizar"];
                    break;
                case FOLIO:
                    UrlComodin = System.Configuration.ConfigurationManager.AppSettings["FactureColFolio_Actualizar"];
                    break;
                default:
                    throw new Exception("Solo puede actualizar tipo [SUCURSAL] [PROCESO] [FOLIO]");
            }

            return URL_Facture + UrlComodin;
        }

        /// <summary>
        /// Datos de configuración para consumir el método de peticion del token
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        private static string GetToken(SoapRequest _Request)
        {
            try
            {
                // Sets the process-wide transport security protocols before the first HTTP call of
                // the request.
                ProtocolosSeguridad.SecurityProtocol();
                // username, password and contrato are required: a missing node makes InnerText
                // throw a NullReferenceException, which the catch below turns into an
                // ArgumentException.
                string username = parametros_adicionales.SelectSingleNode("parametros_adicionales/username").InnerText;
                string password = parametros_adicionales.SelectSingleNode("parametros_adicionales/password").InnerText;
                string contrato = parametros_adicionales.SelectSingleNode("parametros_adicionales/contrato").InnerText;
                string x_keycontrol = parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia").InnerText.Trim() : string.Empty;

                if (GuardarLog)
                    Log.CreateLog(RutaLog, "Emision de la solicitud de token.", false, "", true, "log");

                // The contingency key goes in the "s" field of the login body, so the request
                // stops before reaching the network when it is absent.
                if (x_keycontrol.Equals(string.Empty))
                    throw new ArgumentException("El token de seguridad es incorrecto, por favor verificar el CLR.");
                
                // Example: user "ana", password "x1", key "k9" produce {"u": "ana", "p":"x1",
                // "s":"k9"}.
                string body = "{" + string.Format("\"u\": \"{0}\", \"p\":\"{1}\", \"s\":\"{2}\"", username, password, x_keycontrol) + "}";

                // The login path comes from the FactureColAuth setting and is appended to the
                // environment base URL.
                string urlBearer = URL_Facture + System.Configuration.ConfigurationManager.AppSettings["FactureColAuth"];

                var client = new RestClient(urlBearer);
                var request_resul = new RestRequest(Method.POST);
                request_resul.AddHeader("cache-control", "no-cache");
                request_resul.AddHeader("X-Who", ocpApimSubscriptionKey);
                request_resul.AddHeader("Content-type", "application/json");              

                // For the log, a copy of the body with the password and key masked is added, the
                // request is logged, and then the masked body is removed so the real one can take
                // its place.
                if (GuardarLog)
                {
                    string bodyFormated = "{" + string.Format("\"u\": \"{0}\", \"p\":\"{1}\", \"s\":\"{2}\"", username, "*******************", "*******************") + "}";
                    request_resul.AddParameter("application/json", bodyFormated, ParameterType.RequestBody);
                    Helper_FactureColombia.GuardarLog(RutaLog, request_resul, urlBearer);
                    // The three headers added above are the first three entries in Parameters, so
                    // index 3 is the masked body; adding a header before this point would change
                    // which entry is removed.
                    request_resul.Parameters.RemoveAt(3);
                }

                // The real credentials are attached only after the logging step, so they never
                // appear in the logged request.
                request_resul.AddParameter("application/json", body, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request_resul);

                if (GuardarLog)
                    Log.CreateLog(RutaLog, response.Content + " " + response.StatusCode.ToString() + " " + response.ErrorException?.ToString() + " " + response.ErrorMessage + " Respuesta Luego de ejecutar Login", false, "", true, "log");

                #region Run raw API call
                // A transport-level failure (no connection, DNS, TLS) shows up as ErrorMessage;
                // the inner exception's message is preferred because it usually names the actual
                // cause.
                if (response.ErrorMessage != null)
                {
                    if (response.ErrorException.InnerException != null)
                        throw new ArgumentException("01 - Error: " + response.ErrorException.InnerException.Message);
                    else
                        throw new ArgumentException("02 - Error: " + response.ErrorMessage);
                }
                else
                {
                    if (GuardarLog)
                        Log.CreateLog(RutaLog, response.Content, false, "", true, "log");
                    string resulJson = response.Content;

                    // The same request is executed again with dynamic deserialisation; its Data is
                    // cast to a dictionary keyed by top-level JSON property names, which the
                    // checks below test.
                    var queryResult = client.Execute<dynamic>(request_resul).Data;
                    Dictionary<string, dynamic> result = (Dictionary<string, dynamic>)queryResult;

                    // HTTP 401 is reported with the status description plus the body's "message"
                    // field when there is a body; JObject.Parse throws if a non-empty body is not
                    // JSON.
                    if (response.StatusCode.Equals(HttpStatusCode.Unauthorized))
                    {
                        string html = "Los datos de conexion a la API de Facture Colombia son incorrectos o no tiene acceso. \n";
                        JObject jsonObject = null;
                        if (!string.IsNullOrEmpty(resulJson))
                        {
                            jsonObject = JObject.Parse(resulJson);
                            html += response.StatusDescription + jsonObject["message"];
                        }
                        else
                        {
                            html += response.StatusDescription;
                        }

                        throw new ArgumentException("03 - Error: " + html);
                    }

                    // An error envelope with maximumSeverityCode is reported from its first event
                    // item only. Example: errorCode "E1", shortDescription "Bad user",
                    // detailDescription "locked" give "E1-Bad user: locked" inside result_code 99
                    // markup.
                    if (result.ContainsKey("maximumSeverityCode"))
                    {
                        dynamic eventItems = result["eventItems"];
                        var jobject_eventoItems = JObject.Parse(resulJson);
                        string maximumSeverityCode = (string)jobject_eventoItems["maximumSeverityCode"];
                        if (maximumSeverityCode.ToUpper() == "ERROR")
                        {
                            var jsonEventoItems = (JArray)jobject_eventoItems["eventItems"];
                            // Indexing [0] assumes eventItems has at least one entry; an empty
                            // array throws, and the catch below reports that exception instead.
                            var jobject_item = (JObject)jsonEventoItems[0];
                            dynamic eventformateados = jobject_item;
                            string errorFormateado = string.Format("<result_code>99</result_code><result_message>{0}-{1}{2}</result_message>",
                                eventformateados.errorCode,
                                eventformateados.shortDescription,
                                !string.IsNullOrEmpty((string)eventformateados.detailDescription) ? ": " + (string)eventformateados.detailDescription : "");
                            throw new ArgumentException("04 - error: " + errorFormateado);
                        }
                        else
                            throw new ArgumentException("Bad Request Error");
                    }

                    // The checks run in a fixed order: severity envelope, then "error" object,
                    // then a missing accessToken. A body that holds a token but also one of the
                    // earlier keys is reported as an error.
                    if (result.ContainsKey("error"))
                    {
                        dynamic error = result["error"];
                        Dictionary<string, dynamic> errorData = (Dictionary<string, dynamic>)error;
                        throw new ArgumentException(errorData["code"].ToString() + "-" + errorData["message"].ToString());
                    }
                    // Without accessToken the server's "message" is used when present; otherwise
                    // the error text is just the "06 - Error: " prefix.
                    if (!result.ContainsKey("accessToken"))
                    {
                        if (result.ContainsKey("message"))
                        {
                            throw new ArgumentException("05 - Error: " + result["message"].ToString());
                        }
                        string resultado2 = "";
                        throw new ArgumentException("06 - Error: " + resultado2);
                    }
                    if (GuardarLog)
                        Log.CreateLog(RutaLog, " Terminando ProcesoBearer", false, "", true, "log");
                    // The returned value is the whole Authorization header value, e.g. "Bearer
                    // eyJ..."; callers add it as is.
                    return string.Format("Bearer {0}", result["accessToken"].ToString());
                }
                #endregion
            }
            catch (Exception excep)
            {
                // This log call is made whether GuardarLog is set or not. The rethrow appends the
                // stack trace, so callers that wrap it again produce nested messages with several
                // traces.
                Log.CreateLog(RutaLog, excep.Message, false, "", true, "log");
                throw new ArgumentException(excep.Message + ", StackTrace: " + excep.StackTrace);
            }
        }

        /// <summary>
        /// Returns the parameters XML as text with password, claveContingencia, x-keycontrol and
        /// ocpApimSubscriptionKey replaced by asterisks; it works on a clone, so the shared
        /// document keeps the real values.
        /// </summary>
        private static string ocultarClaves(XmlDocument documento)
        {
            var copia = (XmlDocument)documento.Clone();
            // Only these four direct children of parametros_adicionales are masked; username,
            // contrato and any other node are logged as they are.
            foreach (string clave in new[] { "password", "claveContingencia", "x-keycontrol", "ocpApimSubscriptionKey" })
            {
                XmlNode nodo = copia.SelectSingleNode("parametros_adicionales/" + clave);
                if (nodo != null)
                    nodo.InnerText = "*******************";
            }
            return copia.OuterXml;
        }

        #endregion

        #region ENVIAR_DOCUMENTO
        /// <summary>
        /// Enviar Documento a Nuevo Cliente Consumo
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        private static string CargarDocumentoEmision_New(SoapRequest _Request)
        {
            // Issues an EMISION document through the PLColab IssueModule: it reads credentials and
            // options from the parameters, builds an IssueRequest from the request XML, adds
            // attachments and either a PDF or a template name, sends it, and turns the library
            // response into XML. Any failure is logged and rethrown as an ArgumentException with
            // the stack trace.
            string resultado = "";

            if (GuardarLog)
                Log.CreateLog(RutaLog, ocultarClaves(parametros_adicionales), false, "", true, "log");

            try
            {
                // IsBeta is a static library setting, so it holds for the whole process and not
                // only this thread; every call sets it again from its own environment.
                PLColab.Client.Core.PLColabClientConfig.Environment.IsBeta = (EnvironmentURL.ToUpper().Equals("PRODUCCION")) ? false : true;

                // x-ref-branch, x-ref-thirdparty, request-id, x-ref-process, username, password
                // and contrato must exist, because InnerText is read without a null check;
                // thirdparty and request-id are read but not sent further by this method.
                var branchCode = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-branch").InnerText;
                var thirpdPartyCode = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-thirdparty").InnerText;
                var requestId = parametros_adicionales.SelectSingleNode("parametros_adicionales/request-id").InnerText;
                // x-keycontrol, the folio key control, is optional and different from
                // claveContingencia; the latter becomes the authorised software token further
                // down.
                var keycontrol = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol").InnerText.Trim() : string.Empty;
                var processCode = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-process").InnerText;
                var repoConfName = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template").InnerText.Trim() : string.Empty;
                var username = parametros_adicionales.SelectSingleNode("parametros_adicionales/username").InnerText;
                var password = parametros_adicionales.SelectSingleNode("parametros_adicionales/password").InnerText;
                var contrato = parametros_adicionales.SelectSingleNode("parametros_adicionales/contrato").InnerText;
                var x_keycontrol = parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia").InnerText.Trim() : string.Empty;
                var rutaPDFAdjunto = parametros_adicionales.SelectSingleNode("parametros_adicionales/rutaPDFAdjunto") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/rutaPDFAdjunto").InnerText.Trim() : string.Empty;
                var base64PDFAdjunto = parametros_adicionales.SelectSingleNode("parametros_adicionales/base64PDFAdjunto") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/base64PDFAdjunto").InnerText.Trim() : string.Empty;

                if (GuardarLog)
                    Log.CreateLog(RutaLog, "Clave Contingencia " + (x_keycontrol.Equals(string.Empty) ? "" : "*******************"), false, "", true, "log");

                // The contingency key is required here for every document type, including the
                // test-environment FC case, which later authenticates with the tenant id instead.
                if (x_keycontrol.Equals(string.Empty))
                    throw new ArgumentException("La clave de contingencia es requerida, por favor verificar el CLR.");

                var xmlRequest = new XmlDocument();
                xmlRequest.LoadXml(_Request.Xml_peticion);

                string prefijoKZ = "";
                string numdocKZ = "";
                IssueRequest issueRequest = null;
                // Version 3.0, chosen by versionXml or by the biller name, lets the library parse
                // the XML in the v3 format; the legacy branch also reads the prefix and ERP number
                // that the PDF folio may need.
                if (versionFacture == "3.0" || _Request.Facturador.ToUpper().Equals("FACTURE COLOMBIA 3.0"))
                {
                    issueRequest = new IssueRequest(_Request.Xml_peticion, FormatTypeEnum.FACTURE_V3);
                }
                else
                {
                    // Both attributes live on Facture/documento/encabezado/numero_documento; if
                    // that element is missing, SelectSingleNode returns null and reading
                    // Attributes throws.
                    prefijoKZ = xmlRequest.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_prefijo"] != null ? xmlRequest.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_prefijo"].InnerText.Trim() : string.Empty;
                    numdocKZ = xmlRequest.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_erp"] != null ? xmlRequest.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_erp"].InnerText.Trim() : string.Empty;
                    issueRequest = new IssueRequest(_Request.Xml_peticion, FormatTypeEnum.FACTURE);
                }

                // FactureCol_BitSync must be present in appSettings, otherwise Equals is called on
                // null and the request fails; "1" asks the library to run all steps synchronously.
                var run_sync_all_steps = (ConfigurationManager.AppSettings["FactureCol_BitSync"].Equals("1")) ? true : false;

                issueRequest.RunSyncAllSteps = run_sync_all_steps;

                // The match is case-sensitive and has no default, so "fa" or an unknown code
                // leaves the IssueRequest's own document type unchanged.
                switch (xrefdocumenttype)
                {
                    case "FA":
                        issueRequest.DocumentType = DocumentTypeEnum.FACTURE_DE_VENTA;
                        break;
                    case "NC":
                        issueRequest.DocumentType = DocumentTypeEnum.NOTA_CREDITO;
                        break;
                    case "ND":
                        issueRequest.DocumentType = DocumentTypeEnum.NOTA_DEBITO;
                        break;
                    case "FC":
                        issueRequest.DocumentType = DocumentTypeEnum.FACTURA_DE_CONTINGENCIA_DIAN;
                        break;
                    case "SA":
                        issueRequest.DocumentType = DocumentTypeEnum.DOCUMENTO_SOPORTE_EN_ADQUISICIONES_EXCLUIDAS;
                        break;
                    case "NA":
                        issueRequest.DocumentType = DocumentTypeEnum.NOTA_DE_AJUSTE_DE_DOCUMENTO_SOPORTE;
                        break;
                }

                // Completando el resto de asignaciones a la solicitud
                issueRequest.FolioKeyControl = keycontrol;
                issueRequest.ProcessCode = processCode;
                issueRequest.BranchCode = branchCode;
                // PadLeft(1, '0') turns an empty node into "0", so an empty position becomes 0
                // instead of a format error; text that is not a number still makes Convert.ToInt32
                // throw.
                issueRequest.CUFE_PositionX = Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeX") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeX").InnerText.Trim().PadLeft(1, '0') : "0");
                issueRequest.CUFE_PositionY = Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeY") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeY").InnerText.Trim().PadLeft(1, '0') : "0"); ;
                issueRequest.QR_PositionX = Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRX") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRX").InnerText.Trim().PadLeft(1, '0') : "0");
                issueRequest.QR_PositionY = Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRY") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRY").InnerText.Trim().PadLeft(1, '0') : "0");

                #region adjuntar Archivos
                if ((issueRequest.CUFE_PositionX).ToString().Equals(""))
                {
                    issueRequest.CUFE_PositionX = 0;
                }
                if ((issueRequest.CUFE_PositionY).ToString().Equals(""))
                {
                    issueRequest.CUFE_PositionY = 0;
                }
                if ((issueRequest.QR_PositionX).ToString().Equals(""))
                {
                    issueRequest.QR_PositionX = 0;
                }
                if ((issueRequest.QR_PositionY).ToString().Equals(""))
                {
                    issueRequest.QR_PositionY = 0;
                }
                // Each adjunto needs nombreAdjunto, base64Adjunto and rutaAdjunto child nodes; a
                // missing one throws when its InnerText is read.
                XmlNodeList nodos_adjuntos = parametros_adicionales.SelectNodes("parametros_adicionales/adjuntos/adjunto");

                foreach (XmlNode node in nodos_adjuntos)
                {
                    var nombreAdjunto = node.SelectSingleNode("nombreAdjunto").InnerText;
                    var base64Adjunto = node.SelectSingleNode("base64Adjunto").InnerText;
                    var rutaAdjunto = node.SelectSingleNode("rutaAdjunto").InnerText;
                    // The path and file name are joined as written, so rutaAdjunto needs its own
                    // trailing separator. Example: "C:\docs\" + "anexo.pdf" gives
                    // "C:\docs\anexo.pdf".
                    rutaAdjunto = rutaAdjunto.Equals(string.Empty) ? string.Empty : rutaAdjunto + nombreAdjunto;
                    // Base64 content wins over the file path; with both empty,
                    // File.ReadAllBytes("") throws and the whole request fails.
                    byte[] data = !base64Adjunto.Equals(string.Empty) ? Convert.FromBase64String(base64Adjunto) : File.ReadAllBytes(rutaAdjunto);
                    issueRequest.AddAttachment(nombreAdjunto, data);
                }

                // A ready-made PDF, given as a path or as base64, replaces the template; without
                // one the library renders with the x-ref-template name, which may be empty.
                if (!rutaPDFAdjunto.Equals(string.Empty) || !base64PDFAdjunto.Equals(string.Empty))
                {
                    // A Factura/Cabecera root exempts the request from prefix and number;
                    // otherwise both are required. On the 3.0 path they are never read, so such
                    // requests need Factura/Cabecera whenever a PDF is attached.
                    if (prefijoKZ.Equals(string.Empty) && xmlRequest.SelectSingleNode("Factura/Cabecera") == null)
                        throw new ArgumentException("El numero del prefijo es requerido");
                    if (numdocKZ.Equals(string.Empty) && xmlRequest.SelectSingleNode("Factura/Cabecera") == null)
                        throw new ArgumentException("El numero del documento es requerido");

                    // Example: prefix "SETP" and ERP number "990000001" give the folio
                    // "SETP990000001"; with Factura/Cabecera present, its Numero attribute is used
                    // instead.
                    var folio = xmlRequest.SelectSingleNode("Factura/Cabecera") != null ? xmlRequest.SelectSingleNode("Factura/Cabecera").Attributes["Numero"].InnerText.Trim() : prefijoKZ + numdocKZ;
                    // Unlike attachments, rutaPDFAdjunto is a full file path and is not joined
                    // with any name.
                    byte[] pdfData = !base64PDFAdjunto.Equals(string.Empty) ? Convert.FromBase64String(base64PDFAdjunto) : File.ReadAllBytes(rutaPDFAdjunto);
                    issueRequest.AddGraphicRepresentation(folio, pdfData);
                }
                else
                {
                    issueRequest.GraphicRepresentationTemplateName = repoConfName;
                }

                #endregion

                #region Emitiendo solicitud

                var issueModule = new IssueModule();
                // Contingency invoices in the test environment authenticate with the contract as
                // tenant id; every other case sends the contingency key as the authorised software
                // token.
                if (EnvironmentURL.ToUpper() == "PRUEBAS" && xrefdocumenttype == "FC")
                {
                    issueModule.Auth_UserName = username;
                    issueModule.Auth_Password = password;
                    issueModule.Auth_Who = ocpApimSubscriptionKey;
                    issueModule.Auth_TenantId = contrato;
                }
                else
                {
                    issueModule.Auth_UserName = username;
                    issueModule.Auth_Password = password;
                    issueModule.Auth_Who = ocpApimSubscriptionKey;
                    issueModule.Auth_AuthorizedSoftwareToken = x_keycontrol;
                }
                // FactureCol_DebugMode is required in appSettings like FactureCol_BitSync; its one
                // value switches both debug mode and the library's own error checking.
                var debugMode = (ConfigurationManager.AppSettings["FactureCol_DebugMode"].Equals("1")) ? true : false;
                issueModule.DebugMode = debugMode;
                issueModule.PerformErrorChecking = debugMode;

                // Emitir solicitud
                var response = issueModule.Insert(issueRequest);
                #endregion

                #region Generando respuestas

                // Each outcome is encoded as XML rooted at documment_type, so the response XSLT
                // sees the same root whether the call succeeded or failed.
                if (response == null)
                {
                    resultado += errorFormateado(documment_type, "Sin respuesta del facturador, por favor verificar conexion a internet.", "");
                }
                else
                {
                    if (response.IsSuccess)
                    {
                        // The PDF URL is wrapped in CDATA because it may contain characters such
                        // as '&' that are not allowed in XML text; the other values are inserted
                        // unescaped.
                        resultado = string.Format("<{0}><isSuccess>{1}</isSuccess><requestId>{2}</requestId><UUID>{3}</UUID><LDF>{4}</LDF><URL>{5}</URL><URLPDF><![CDATA[{6}]]></URLPDF></{0}>",
                            documment_type,
                            response.IsSuccess,
                            response.RequestId,
                            response.UUID,
                            response.LDF,
                            response.URL,
                            response.UrlPdf);
                    }
                    else
                    {
                        // A failed response produces one error element per event item,
                        // concatenated with no wrapper, so the result can hold several sibling
                        // roots.
                        if (response.EventItems != null)
                        {
                            foreach (var item in response.EventItems)
                            {
                                resultado += errorFormateado(documment_type, item.ShortDescription, item.ErrorCode);
                                if (GuardarLog)
                                    Log.CreateLog(String.Format("Respuesta con errores del client Facture - items de eventos:ErrorCode:{2}, ShortDescription: {1}, TipoDocumento:{0}",
                                        documment_type,
                                        item.ShortDescription,
                                        item.ErrorCode),
                                    false, "", true, "log");
                            }
                        }
                        else
                        {
                            resultado += errorFormateado(documment_type, "Sin respuesta del facturador", "");
                        }
                    }
                }
                #endregion

                return resultado;
            }
            catch (Exception excep)
            {
                // Unlike the optional logs, this one is written even when GuardarLog is off.
                Log.CreateLog(RutaLog, "Error: " + excep.Message + ", StackTrace: " + excep.StackTrace, false, "", true, "log");
                throw new ArgumentException(excep.Message + ", StackTrace: " + excep.StackTrace);
            }
        }

        /// <summary>
        /// Wraps a value in a tag without escaping. Example: ("UUID", "abc") gives
        /// "&lt;UUID&gt;abc&lt;/UUID&gt;".
        /// </summary>
        private static string armarNodoXML(string nodo, string valor)
        {
            return string.Format("<{0}>{1}</{0}>", nodo, valor);
        }

        /// <summary>
        /// Builds the failure XML used by the emission path. Example: ("EMISION", "Sin respuesta",
        /// "") gives
        /// &lt;EMISION&gt;&lt;IsSuccess&gt;false&lt;/IsSuccess&gt;&lt;error&gt;&lt;message&gt;&lt;![CDATA[Sin
        /// respuesta]]&gt;&lt;/message&gt;&lt;code&gt;&lt;/code&gt;&lt;/error&gt;&lt;/EMISION&gt;.
        /// </summary>
        private static string errorFormateado(string nodo, string mensaje, string codigo)
        {
            return string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                                nodo,
                                mensaje,
                                codigo);
        }

        /// <summary>
        /// Metodo Procesar del servicio
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        private static string CargarDocumento(SoapRequest _Request)
        {
            // Creates a non-EMISION document by converting the request XML to JSON and posting it
            // to the emission creation URL with a bearer token. The HTTP status decides how the
            // reply becomes XML; exceptions are rethrown with the stack trace appended.
            string body_converted = "";
            string method = "";
            string resultado = "";
            var xmlRequest = new XmlDocument();
            xmlRequest.LoadXml(_Request.Xml_peticion);
            method = "application/json";

            try
            {
                // FOLIO and COMPRADOR bodies are shaped by dedicated request XSLTs; every other
                // type uses the generic XML-to-JSON conversion.
                if(documment_type.ToUpper().Equals(FOLIO))
                {
                    body_converted = XsltTransformation.TransformarXML_JSON(xmlRequest.InnerXml, "Facture", "Folio", TipoXsltTransformation.Requests);
                }
                else if (documment_type.ToUpper().Equals(COMPRADOR))
                {
                    body_converted = XsltTransformation.TransformarXML_JSON(xmlRequest.InnerXml, "Facture", "InsertarComprador", TipoXsltTransformation.Requests);
                }
                else
                {
                    body_converted = Clases.JSon.XmlToJSON(xmlRequest);
                }

                // The type is switched to EMISION before the URL is built, so the post goes to the
                // emission creation path and every later use of documment_type on this thread,
                // including result root names, sees EMISION.
                documment_type = EMISION;
                string authorizationValue = GetToken(_Request);
                string urlPost = GetUrlCrear(documment_type);
                // Placeholders in the configured path are filled from same-named elements of the
                // request XML.
                urlPost = urlExpRegular(urlPost, xmlRequest.InnerXml);
                var client = new RestClient(urlPost);
                var request_result = new RestRequest(Method.POST);
                request_result.AddHeader("content-type", method);
                request_result.AddHeader("cache-control", "no-cache");
                request_result.AddHeader("X-Who", ocpApimSubscriptionKey);
                request_result.AddHeader("authorization", authorizationValue);
                request_result.AddParameter(method, body_converted, ParameterType.RequestBody);
                IRestResponse<dynamic> response_kz = client.Execute<dynamic>(request_result);
                IRestResponse response = response_kz;
                string resulJson = response.Content;

                // The converted body is parsed again as a JSON object; a body that is not a JSON
                // object throws here, after the request has already been sent.
                JObject jsonObjectBody = JObject.Parse(body_converted);
                dynamic queryResult = null;

                // Data is the RestSharp-deserialised body, treated as a dictionary; an empty body
                // leaves it null, and the ContainsKey checks below then throw.
                var queryResult_kz = response_kz.Data;
                Dictionary<string, dynamic> result_kz = (Dictionary<string, dynamic>)queryResult_kz;

                string resultado2 = "";
                // Only 500, 400 and 200 get dedicated handling; any other status goes through the
                // generic checks in the default branch.
                switch (response.StatusCode)
                {
                    case System.Net.HttpStatusCode.InternalServerError:
                        if (result_kz.ContainsKey("maximumSeverityCode"))
                        {
                            var jobject_eventoItems = JObject.Parse(resulJson);
                            string maximumSeverityCode = (string)jobject_eventoItems["maximumSeverityCode"];
                            if (maximumSeverityCode.ToUpper() == "ERROR")
                            {
                                var jsonEventoItems = (JArray)jobject_eventoItems["eventItems"];
                                // Only the first event item is reported; the message joins short
                                // and detail descriptions with " - " when a detail is present.
                                var jobject_item = (JObject)jsonEventoItems[0];
                                dynamic eventformateados = jobject_item;
                                string errorFormateado = string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                                    documment_type,
                                    !string.IsNullOrEmpty((string)eventformateados.detailDescription) ? eventformateados.shortDescription + " - " + (string)eventformateados.detailDescription : eventformateados.shortDescription,
                                    eventformateados.errorCode);
                                return errorFormateado;
                            }
                        }
                        // A 500 without an ERROR-level envelope returns this plain text instead of
                        // XML.
                        return ("Internal Server Error");

                    case System.Net.HttpStatusCode.BadRequest:
                        if (result_kz.ContainsKey("maximumSeverityCode"))
                        {
                            var jobject_eventoItems = JObject.Parse(resulJson);
                            string maximumSeverityCode = (string)jobject_eventoItems["maximumSeverityCode"];
                            if (maximumSeverityCode.ToUpper() == "ERROR")
                            {
                                var jsonEventoItems = (JArray)jobject_eventoItems["eventItems"];
                                var jobject_item = (JObject)jsonEventoItems[0];
                                dynamic eventformateados = jobject_item;
                                string errorFormateado = string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                                    documment_type,
                                    !string.IsNullOrEmpty((string)eventformateados.detailDescription) ? eventformateados.shortDescription + " - " + (string)eventformateados.detailDescription : eventformateados.shortDescription,
                                    eventformateados.errorCode);
                                return errorFormateado;
                            }
                        }
                        return ("Bad Request Error");
                    case System.Net.HttpStatusCode.OK:
                        // An empty 200 body becomes an empty JObject, so every field in the result
                        // XML is left empty instead of failing.
                        queryResult = !string.IsNullOrEmpty(resulJson) ? JObject.Parse(resulJson) : new JObject();
                        resultado = string.Format("<{0}><isSuccess>{1}</isSuccess><requestId>{2}</requestId><UUID>{3}</UUID><LDF>{4}</LDF><URL>{5}</URL></{0}>",
                            documment_type,
                            queryResult["isSuccess"],
                            queryResult["requestId"],
                            queryResult["UUID"],
                            queryResult["LDF"],
                            queryResult["URL"]);
                        return resultado;
                    default:
                        #region Run raw API call

                        // For other statuses an "error" object or a "message" field becomes an
                        // exception; a body with an accessToken key is handed to respuestasRest
                        // for conversion.
                        if (result_kz.ContainsKey("error"))
                        {
                            dynamic error = result_kz["error"];
                            Dictionary<string, dynamic> errorData = (Dictionary<string, dynamic>)error;
                            throw new ArgumentException(errorData["code"].ToString() + "-" + errorData["message"].ToString());
                        }
                        if (!result_kz.ContainsKey("accessToken"))
                        {
                            if (result_kz.ContainsKey("message"))
                            {
                                throw new ArgumentException(result_kz["message"].ToString());
                            }
                            resultado2 = "";
                            throw new ArgumentException(resultado2);
                        }
                        resultado2 = respuestasRest(response);
                        return resultado2;
                    #endregion
                }
            }
            catch (Exception excep)
            {
                // Every exception, including the ones thrown deliberately above, is rewrapped with
                // the stack trace added to its message.
                throw new ArgumentException(excep.Message + ", StackTrace: " + excep.StackTrace);
            }
        }
        #endregion

        #region Listar Documentos
        /// <summary>
        /// Listas o consultar un documento
        /// </summary>
        /// <param name="tipo">Define si se quiere listar o consultar</param>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static string ListarConsultarDocumentos(string tipo, SoapRequest _Request)
        {
            // Handles list, download and status queries with an authenticated GET. For status
            // replies that contain lifecycle stages it turns them into a two-digit result code and
            // a Spanish action text. Unlike the other handlers it returns, rather than throws, the
            // message of any exception.
            Log.CreateLog("entro a listar consulta", false, "", true, "log");
            XmlDocument xmlDoc = new XmlDocument();
            // "99" stays the result code whenever the lifecycle branches below do not set one, for
            // example for plain lists and downloads.
            string codigoRetorno = "99";
            string resultadoPdf = "";

            string msg = "inicio cargar documento";
            Log.CreateLog(msg, false, "", true, "log");
            try
            {
                msg = "listarConsultarDocumentos";
                
                string authorizationValue = "";
                string url_a_pasar = "";

                // Parameters are initialised again, so this method also works when called directly
                // and not through Procesar.
                InicializarParametros(_Request);
                authorizationValue = GetToken(_Request);

                // tipo is compared case-sensitively with the exact strings "Listar" and
                // "Descargar"; any other value, such as "Consultar", gets the status URL.
                if (tipo.Equals("Listar"))
                {
                    url_a_pasar = GetUrlListar(documment_type);
                }
                else if (tipo.Equals("Descargar"))
                {
                    url_a_pasar = GetUrlDescargar(documment_type);
                }
                else
                {
                    // Activar_CicloDocumento must exist in appSettings; "1" chooses the lifecycle
                    // endpoint, any other value the document-status endpoint.
                    if (System.Configuration.ConfigurationManager.AppSettings["Activar_CicloDocumento"].Equals("1"))
                        url_a_pasar = GetUrlCicloDocumento(documment_type);
                    else
                        url_a_pasar = GetUrlEstadoDocumento(documment_type);
                }
                // The request XML text is passed directly; placeholder values come out upper-cased
                // (see urlExpRegular).
                url_a_pasar = urlExpRegular(url_a_pasar, _Request.Xml_peticion);

                if (GuardarLog)
                    Log.CreateLog(RutaLog, url_a_pasar, false, tipo + " - Respuesta", true, "log");

                var client = new RestClient(url_a_pasar);
                var request_result = new RestRequest(Method.GET);
                request_result.AddHeader("cache-control", "no-cache");
                request_result.AddHeader("authorization", authorizationValue);
                request_result.AddHeader("X-Who", ocpApimSubscriptionKey);

                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(RutaLog, request_result, url_a_pasar);
                }

                // The first execution gives the raw content and status; a second execution of the
                // same request below gives the deserialised body used for the error checks.
                IRestResponse response = client.Execute(request_result);

                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, response.Content, false, tipo + " - Respuesta", true, "log");
                }

                string resulJson = response.Content;

                dynamic queryResult = null;
                var queryResult_kz = client.Execute<dynamic>(request_result).Data;

                Dictionary<string, dynamic> result = null;
                JObject jsonObject = null;
                string resultado = "";
                Dictionary<string, EtapasCicloVida> dicEstadosEmision;

                // The 500 and 400 branches cast the deserialised body to a dictionary; an empty
                // body there throws, and the catch returns that message.
                switch (response.StatusCode)
                {
                    case System.Net.HttpStatusCode.InternalServerError:
                        result = (Dictionary<string, dynamic>)queryResult_kz;
                        if (result.ContainsKey("maximumSeverityCode"))
                        {
                            jsonObject = JObject.Parse(resulJson);
                            string maximumSeverityCode = (string)jsonObject["maximumSeverityCode"];
                            if (maximumSeverityCode.ToUpper() == "ERROR")
                            {
                                var jsonEventoItems = (JArray)jsonObject["eventItems"];
                                var jobject_item = (JObject)jsonEventoItems[0];
                                dynamic eventformateados = jobject_item;
                                // The 500 form nests the error inside result_code 99 markup, while
                                // the 400 form below returns the bare error element without
                                // result_code.
                                string errorFormateado = string.Format("<result_code>99</result_code><result_message><{0}><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}></result_message>",
                                    documment_type,
                                    !string.IsNullOrEmpty((string)eventformateados.detailDescription) ? eventformateados.shortDescription + " - " + (string)eventformateados.detailDescription : eventformateados.shortDescription,
                                    eventformateados.errorCode);
                                resultado = string.Format("{0}", errorFormateado);
                                return resultado;
                            }
                        }
                        return ("Internal Server Error");

                    case System.Net.HttpStatusCode.BadRequest:
                        result = (Dictionary<string, dynamic>)queryResult_kz;
                        if (result.ContainsKey("maximumSeverityCode"))
                        {
                            jsonObject = JObject.Parse(resulJson);
                            string maximumSeverityCode = (string)jsonObject["maximumSeverityCode"];
                            if (maximumSeverityCode.ToUpper() == "ERROR")
                            {
                                var jsonEventoItems = (JArray)jsonObject["eventItems"];
                                var jobject_item = (JObject)jsonEventoItems[0];
                                dynamic eventformateados = jobject_item;
                                string errorFormateado = string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                                    documment_type,
                                    !string.IsNullOrEmpty((string)eventformateados.detailDescription) ? eventformateados.shortDescription + " - " + (string)eventformateados.detailDescription : eventformateados.shortDescription,
                                    eventformateados.errorCode);
                                resultado = string.Format("{0}", errorFormateado);
                                return resultado;
                            }
                        }
                        return ("Bad Request Error");

                    // A 404 body must be JSON with statusCode and message fields; otherwise
                    // JObject.Parse throws and the catch returns the parse error.
                    case System.Net.HttpStatusCode.NotFound:
                        queryResult = JObject.Parse(resulJson);

                        string errorNtfFormateado = string.Format("<result_code>99</result_code><result_message><{0}><statusCode>{1}</statusCode><message><![CDATA[{2}]]></message></{0}></result_message>",
                                    documment_type,
                                    queryResult.statusCode,
                                    queryResult.message);
                        resultado = string.Format("{0}", errorNtfFormateado);
                        return resultado;

                    case System.Net.HttpStatusCode.OK:
                        
                        // For downloads the file is fetched with a further request and returned as
                        // base64 in result_message; json_message is cleared so the binary is not
                        // also sent as text.
                        if (tipo.Equals("Descargar"))
                        {
                            byte[] response_data = client.DownloadData(request_result);
                            resultadoPdf = Convert.ToBase64String(response_data);
                            resulJson = "";
                        }

                        // The dictionary is filled by getValidacionLineaTiempo with one entry per
                        // recognised stage name, in the form Estado digit plus comment.
                        dicEstadosEmision = new Dictionary<string, EtapasCicloVida>();

                        // A body containing the text REVOKE anywhere is treated as a lifecycle
                        // array; the whole content must then parse as a JSON array.
                        if (response.Content.Contains("REVOKE"))
                        {
                            response = getValidacionLineaTiempo(response, ref dicEstadosEmision);
                            if (documment_type.Equals(EMISION))
                            {
                                // Example: DELIVER "1" and ACCEPTANCE "0" give "10", and the
                                // switch below prefixes "Es posible efectuar NC". A missing stage
                                // throws KeyNotFoundException, which the catch returns as text.
                                if (System.Configuration.ConfigurationManager.AppSettings["Activar_CicloDocumento"].Equals("1"))
                                    codigoRetorno = string.Format("{0}{1}", dicEstadosEmision["VALIDATION"].Estado, dicEstadosEmision["ACCEPTANCE"].Estado);
                                else
                                    codigoRetorno = string.Format("{0}{1}", dicEstadosEmision["DELIVER"].Estado, dicEstadosEmision["ACCEPTANCE"].Estado);

                                if (System.Configuration.ConfigurationManager.AppSettings["Activar_CicloDocumento"].Equals("1"))
                                    response.Content = string.Format("{0}{1}", dicEstadosEmision["VALIDATION"].Comentario, dicEstadosEmision["ACCEPTANCE"].Comentario);
                                else
                                    response.Content = string.Format("{0}{1}", dicEstadosEmision["DELIVER"].Comentario, dicEstadosEmision["ACCEPTANCE"].Comentario);

                                // Codes not listed, for example "1" joined with a validation
                                // comment code, leave the content without an action prefix.
                                switch (codigoRetorno)
                                {
                                    case "00":
                                    case "01":
                                    case "02":
                                        response.Content = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: " + response.Content;
                                        break;
                                    case "10":
                                    case "11":
                                        response.Content = "Acción a Realizar: Es posible efectuar NC. \r\nEtapas del documento: " + response.Content;
                                        break;
                                    case "12":
                                        response.Content = "Acción a Realizar: Efectuar NC. \r\nEtapas del documento: " + response.Content;
                                        break;
                                    case "20":
                                    case "21":
                                    case "22":
                                        response.Content = "Acción a Realizar: Efectuar Anulación. \r\nEtapas del documento: " + response.Content;
                                        break;
                                }
                            }
                            else
                            {
                                // For types other than EMISION the code joins the REVOKE and
                                // ACKNOWLEDGE states, and the content is left as the last stage
                                // comment.
                                codigoRetorno = string.Format("{0}{1}", dicEstadosEmision["REVOKE"].Estado, dicEstadosEmision["ACKNOWLEDGE"].Estado);
                                response.Content = response.Content != null ? response.Content : "";
                            }

                            resultadoPdf = response.Content;
                        }
                        else if (xrefdocumenttype == "SA" || xrefdocumenttype == "NA")
                        {
                            // Support documents (SA, NA) have no acceptance stage, so the second
                            // digit is fixed at "1" and only the VALIDATION state varies: "01"
                            // wait, "11" credit note possible, "21" annul.
                            response = getValidacionLineaTiempo(response, ref dicEstadosEmision);

                            codigoRetorno = string.Format("{0}{1}",
                                dicEstadosEmision["VALIDATION"].Estado,
                                "1");

                            response.Content = string.Format("{0}{1}",
                                dicEstadosEmision["VALIDATION"].Comentario,
                                "");

                            switch (codigoRetorno)
                            {
                                case "01":
                                    response.Content = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: " + response.Content;
                                    break;
                                case "11":
                                    response.Content = "Acción a Realizar: Es posible efectuar NC. \r\nEtapas del documento: " + response.Content;
                                    break;
                                case "21":
                                    response.Content = "Acción a Realizar: Efectuar Anulación. \r\nEtapas del documento: " + response.Content;
                                    break;
                            }

                            resultadoPdf = response.Content;
                        }

                        // Lifecycle content or base64 goes into result_message and the raw JSON
                        // into json_message, both as CDATA so the response XSLT receives them
                        // unescaped.
                        return string.Format("<result_code>{0}</result_code><result_message><![CDATA[{1}]]></result_message><json_message><![CDATA[{2}]]></json_message>", codigoRetorno, resultadoPdf, resulJson);
                    default:
                        // Other statuses keep code "99" and report the status name with the body,
                        // for example "Forbidden - ..." for a 403.
                        return string.Format("<result_code>{0}</result_code><result_message><![CDATA[{1}]]></result_message><json_message><![CDATA[{2}]]></json_message>", codigoRetorno, response.StatusCode.ToString() + " - " + response.Content, resulJson);
                }
            }
            catch (Exception excep)
            {
                // The returned text is the exception message with "listarConsultarDocumentos"
                // appended, and Procesar still passes it through the response XSLT.
                Log.CreateLog(RutaLog, excep.Message, false, "", true, "log");
                return string.Format(excep.Message + msg);
            }
        }

        /// <summary>
        /// Validando las las etapas pre documentales y post documentales en FactureCol
        /// </summary>
        /// <param name="response">Respuesta de la consulta por el numero del documento</param>
        /// <param name="dicEstadosEmision">Diccionario que contiene los datos de los pasos pre y post documentales</param>
        /// <returns></returns>
        private static IRestResponse getValidacionLineaTiempo(IRestResponse response, ref Dictionary<string, EtapasCicloVida> dicEstadosEmision)
        {
            // Reads a JSON array of lifecycle steps, each with a name and a currentStage.name,
            // adds one EtapasCicloVida per recognised step to the dictionary, and replaces the
            // response content with the comment of the last recognised step.
            string comentarios = "";
            string resulJson = response.Content;
            // The content must be a JSON array; an object or empty body throws, and the caller
            // reports that.
            var jsonEventoItems = JArray.Parse(resulJson);

            foreach (JObject content in jsonEventoItems.Children<JObject>())
            {
                dynamic jsonObject = content;
                string name_FC = jsonObject.name;

                // Steps without a currentStage object holding a name are skipped, so they add no
                // dictionary entry and leave the comment unchanged.
                if (contiene_propiedad(jsonObject: jsonObject.currentStage, propiedad: "name"))
                {
                    string currentStage = jsonObject.currentStage.name;

                    switch (name_FC.ToUpper())
                    {
                        // Step names are matched upper-cased, but stage values are matched exactly
                        // as sent, so "issued" in lower case falls into the no-answer default.
                        case "REVOKE":
                            switch (currentStage)
                            {
                                case "ISSUED":
                                    comentarios = "\r\nRevocación: Documento Emitido. ";
                                    // Dictionary.Add throws when a step name appears twice in the
                                    // array, which ends the whole query with that message.
                                    dicEstadosEmision.Add("REVOKE", new EtapasCicloVida(EMITIDO, comentarios));
                                    break;
                                case "REVOKED":
                                    comentarios = "\r\nRevocación: Documento rechazado. ";
                                    dicEstadosEmision.Add("REVOKE", new EtapasCicloVida(RECHAZADO, comentarios));
                                    break;
                                default:
                                    comentarios = "\r\nRevocación: Sin respuesta. ";
                                    dicEstadosEmision.Add("REVOKE", new EtapasCicloVida(SINRESPUESTA, comentarios));
                                    break;
                            }
                            break;

                        case "DELIVER":
                            switch (currentStage)
                            {
                                case "DELIVERED":
                                    comentarios = "\r\nEntrega DIAN: Entregado Dian. ";
                                    // Both DELIVERED and RECEIVED count as a positive delivery
                                    // state "1".
                                    dicEstadosEmision.Add("DELIVER", new EtapasCicloVida("1", comentarios));
                                    break;
                                case "RECEIVED":
                                    comentarios = "\r\nEntrega DIAN: Recibido Dian. ";
                                    dicEstadosEmision.Add("DELIVER", new EtapasCicloVida("1", comentarios));
                                    break;
                                default:
                                    comentarios = "\r\nEntrega DIAN: Sin respuesta. ";
                                    dicEstadosEmision.Add("DELIVER", new EtapasCicloVida(SINRESPUESTA, comentarios));
                                    break;
                            }
                            break;

                        case "DIANSTATUSES":
                            switch (currentStage)
                            {
                                case "ACCEPTED":
                                    comentarios = "\r\nValidación DIAN: Aceptado Dian. ";
                                    dicEstadosEmision.Add("DIANSTATUSES", new EtapasCicloVida("1", comentarios));
                                    break;
                                case "RECEIVED":
                                    // Here the RECEIVED stage maps to the rejected state "2" with
                                    // a rejection comment, unlike the same value under DELIVER.
                                    comentarios = "\r\nValidación DIAN: Rechazado Dian. ";
                                    dicEstadosEmision.Add("DIANSTATUSES", new EtapasCicloVida(RECHAZADO, comentarios));
                                    break;
                                default:
                                    comentarios = "\r\nValidación DIAN: Sin respuesta. ";
                                    dicEstadosEmision.Add("DIANSTATUSES", new EtapasCicloVida(SINRESPUESTA, comentarios));
                                    break;
                            }
                            break;

                        case "ACKNOWLEDGE":
                            switch (currentStage)
                            {
                                case "SENT":
                                    comentarios = "\r\nRecepción: Documento entregado al sistema de recepción del receptor. ";
                                    dicEstadosEmision.Add("ACKNOWLEDGE", new EtapasCicloVida("1", comentarios));
                                    break;
                                default:
                                    comentarios = "\r\nRecepción: Sin respuesta. ";
                                    dicEstadosEmision.Add("ACKNOWLEDGE", new EtapasCicloVida(SINRESPUESTA, comentarios));
                                    break;
                            }
                            break;

                        case "VALIDATION":
                            switch (currentStage)
                            {
                                case "VALIDATED":
                                    comentarios = "\r\nValidación DIAN: Documento validado por el sistema de recepción. ";
                                    // The metadata flag is read under the name IsSucessful; when
                                    // it is absent or false, the entry is "2" and its comment is
                                    // the server's Comments text instead of the validated text.
                                    bool validado = false;
                                    if (jsonObject.currentStage.metadata.IsSucessful != null)
                                        validado = jsonObject.currentStage.metadata.IsSucessful;
                                    if (validado)
                                        dicEstadosEmision.Add("VALIDATION", new EtapasCicloVida("1", comentarios));
                                    else
                                    {
                                        string errorFormateado = jsonObject.currentStage.metadata.Comments;
                                        dicEstadosEmision.Add("VALIDATION", new EtapasCicloVida("2", errorFormateado));
                                    }
                                    break;
                                default:
                                    comentarios = "\r\nValidación DIAN: Sin respuesta. ";
                                    dicEstadosEmision.Add("VALIDATION", new EtapasCicloVida(SINRESPUESTA, comentarios));
                                    break;
                            }
                            break;

                        case "ACCEPTANCE":
                            switch (currentStage)
                            {
                                case "ACKNOWLEDGED":
                                    comentarios = "\r\nAceptación Cliente: Recibido por el receptor. ";
                                    // ACKNOWLEDGED is stored as "0", the same digit as no answer,
                                    // so a received-only acceptance still gives codes such as
                                    // "10".
                                    dicEstadosEmision.Add("ACCEPTANCE", new EtapasCicloVida("0", comentarios));
                                    break;
                                case "ACCEPTED":
                                    comentarios = "\r\nAceptación Cliente: Aceptado por el receptor. ";
                                    dicEstadosEmision.Add("ACCEPTANCE", new EtapasCicloVida("1", comentarios));
                                    break;
                                case "REJECTED":
                                    comentarios = "\r\nAceptación Cliente: Rechazado por el receptor. ";
                                    dicEstadosEmision.Add("ACCEPTANCE", new EtapasCicloVida(RECHAZADO, comentarios));
                                    break;
                                default:
                                    comentarios = "\r\nAceptación Cliente: Sin respuesta. ";
                                    dicEstadosEmision.Add("ACCEPTANCE", new EtapasCicloVida(SINRESPUESTA, comentarios));
                                    break;
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            // comentarios holds only the last recognised step's text, so the content the caller
            // gets back is that single comment, not all of them.
            response.Content = comentarios;
            return response;
        }

        /// <summary>
        /// Turns a string of '0'/'1' characters into bytes, eight characters per byte, most
        /// significant bit first. Example: "0100000101000010" gives {65, 66}; leftover characters
        /// past a multiple of eight are ignored.
        /// </summary>
        private static byte[] convertirToArryByte(string input)
        {
            int byteLength = input.Length / 8;
            byte[] fullKey = new byte[byteLength];
            for (int i = 0; i < byteLength; i++)
            {
                fullKey[i] = Convert.ToByte(input.Substring(8 * i, 8), 2);
            }
            return fullKey;
        }

        /// <summary>
        /// Returns true when the JSON object has a property with the given name. With an empty name
        /// it instead returns whether the first property's value prints as "True". A null or
        /// non-object value throws inside the try and yields false.
        /// </summary>
        private static bool contiene_propiedad(dynamic jsonObject, string propiedad)
        {
            string comentarios = "";
            try
            {
                JObject jobj = jsonObject;
                foreach (JProperty prop in jobj.Properties())
                {
                    if (propiedad.Equals(prop.Name))
                    {
                        return true;
                    }
                    else
                    {
                        // With an empty name the loop returns on the first property, so later
                        // properties are never examined.
                        if (propiedad.Equals(""))
                        {
                            comentarios = jobj[prop.Name].ToString();
                            return comentarios.Equals("True") ? true : false;
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region ACTUALIZAR_DOCUMENTO
        /// <summary>
        /// Actualizar un documento emitido
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        private static string ActualizarDocumento(SoapRequest _Request)
        {
            // Updates a SUCURSAL, PROCESO or FOLIO record with a PUT of the request converted to
            // JSON, then converts the reply through respuestasRest; any failure is rethrown with
            // the stack trace appended.
            string resultado = "";
            string method = "";

            try
            {
                method = "application/json";
                var xmlRequest_kz = new XmlDocument();
                xmlRequest_kz.LoadXml(_Request.Xml_peticion);

                // Only FOLIO uses a dedicated request XSLT; the other updatable kinds use the
                // generic XML-to-JSON conversion.
                if (documment_type.ToUpper().Equals(FOLIO))
                {
                    resultado = XsltTransformation.TransformarXML_JSON(xmlRequest_kz.InnerXml, "Facture", "Folio", TipoXsltTransformation.Requests);
                }
                else
                {
                    resultado = Clases.JSon.XmlToJSON(xmlRequest_kz);
                }

                string authorizationValue = GetToken(_Request);
                // The token is requested before the kind is checked, so an unsupported kind still
                // costs a login call before GetUrlActualizar throws.
                string urlPost = GetUrlActualizar(documment_type);
                urlPost = urlExpRegular(urlPost, _Request.Xml_peticion);
                var client = new RestClient(urlPost);
                var request_result = new RestRequest(Method.PUT);
                request_result.AddHeader("content-type", method);
                request_result.AddHeader("authorization", authorizationValue);
                request_result.AddHeader("X-Who", ocpApimSubscriptionKey);
                request_result.AddParameter(method, resultado, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request_result);
                return respuestasRest(response);
            }
            catch (Exception excep)
            {
                throw new ArgumentException(excep.Message + ", StackTrace: " + excep.StackTrace);
            }
        }
        #endregion

        #region Otros Servicios
        /// <summary>
        /// Replaces each {name} placeholder in the URL with the text of the first
        /// &lt;name&gt;...&lt;/name&gt; element in the XML. Both are upper-cased before matching,
        /// so the substituted value is upper-case. Example: ".../folios/{numero}" with
        /// "&lt;numero&gt;ab12&lt;/numero&gt;" gives ".../folios/AB12".
        /// </summary>
        private static string urlExpRegular(string Url, string xml)
        {
            try
            {
                // The lazy pattern stops at the first closing brace, so "{a}/{b}" yields two
                // separate matches.
                string Xquery = "{(.*?)}";
                MatchCollection MatchCol = Regex.Matches(Url, Xquery);
                string resp, URLExp, nodo;
                foreach (Group match in MatchCol)
                {
                    // Each match includes its braces; they are removed to get the element name,
                    // then added back to find the text to replace.
                    nodo = match.ToString().Replace("{", "").Replace("}", "");
                    resp = "{" + nodo + "}";
                    Xquery = string.Format("<{0}>(.*?)</{0}>", nodo);
                    // When no element matches, Groups[1].Value is an empty string, so the
                    // placeholder is replaced with nothing and the URL loses that segment.
                    URLExp = Regex.Match(xml.ToUpper(), Xquery.ToUpper()).Groups[1].Value;
                    // Replace changes every occurrence of the placeholder, so a name used twice is
                    // filled from the same element.
                    Url = Url.Replace(resp, URLExp);
                }
                return Url;
            }
            catch (Exception excep)
            {
                throw new ArgumentException(excep.Message + ", StackTrace: " + excep.StackTrace);
            }
        }

        /// <summary>
        /// Método para actualizar URL con Expresiones regularessss
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string ActualizarUrlExpresionReg(string Url, string code)
        {
            try
            {
                // The code argument is an appSettings key whose value replaces every "{code}" in
                // the URL; a missing key yields null, which String.Replace treats as removing the
                // placeholder.
                code = System.Configuration.ConfigurationManager.AppSettings[code];
                Url = Url.Replace("{code}", code);

                return Url;
            }
            catch (Exception excep)
            {
                throw new ArgumentException(excep.Message + ", StackTrace: " + excep.StackTrace);
            }
        }

        /// <summary>
        /// Converts a REST reply to XML rooted at documment_type: JSON bodies through Newtonsoft's
        /// JSON-to-XML conversion, XML bodies as they are, and anything else as status name plus
        /// text. A 500 reply is thrown as an ArgumentException carrying that XML instead of being
        /// returned.
        /// </summary>
        private static string respuestasRest(IRestResponse response)
        {
            string resultado = "";
            try
            {
                string resulJson = response.Content;
                // In this branch the status is already 500, so the BadRequest test inside it is
                // never true and JSON bodies always take the DeserializeXmlNode path with
                // documment_type as the root.
                if (response.StatusCode.Equals(HttpStatusCode.InternalServerError))
                {
                    if (resulJson.Contains("{"))
                    {
                        if (response.StatusCode.Equals(HttpStatusCode.BadRequest))
                        {
                            resultado = "<IsSuccess>false</IsSuccess>";
                            resulJson = JsonConvert.DeserializeXmlNode(resulJson, "").InnerXml;
                            resulJson = resulJson.Replace("<>", "").Replace("</>", "");
                            resultado = string.Format("<{0}>{1}{2}</{0}>", documment_type, resultado, resulJson);
                        }
                        else
                        {
                            resultado = JsonConvert.DeserializeXmlNode(resulJson, documment_type).InnerXml;
                        }
                    }
                    else
                    {
                        // A 500 body that contains '<' but no '{' leaves resultado empty, so the
                        // exception thrown below has an empty message.
                        if (!resulJson.Contains("<"))
                        {
                            resultado = string.Format("<{0}>{3}{1}{2}</{0}>", documment_type, response.StatusCode, resulJson.Equals("") ? "" : " - " + resulJson, resultado);
                        }
                    }
                    // The thrown text is the XML itself; callers such as ActualizarDocumento wrap
                    // it again with a stack trace.
                    throw new ArgumentException(resultado);
                }
                else
                {
                    if (resulJson.Contains("{"))
                    {
                        // A 400 JSON body is converted without an added root and wrapped with an
                        // IsSuccess false flag, giving
                        // <TYPE><IsSuccess>false</IsSuccess>...</TYPE>.
                        if (response.StatusCode.Equals(HttpStatusCode.BadRequest))
                        {
                            resultado = "<IsSuccess>false</IsSuccess>";
                            resulJson = JsonConvert.DeserializeXmlNode(resulJson, "").InnerXml;
                            resulJson = resulJson.Replace("<>", "").Replace("</>", "");
                            resultado = string.Format("<{0}>{1}{2}</{0}>", documment_type, resultado, resulJson);
                        }
                        else
                        {
                            // Example: body {"id":5} with documment_type "FOLIO" gives
                            // <FOLIO><id>5</id></FOLIO>.
                            resultado = JsonConvert.DeserializeXmlNode(resulJson, documment_type).InnerXml;
                        }
                    }
                    else
                    {
                        // A body that already looks like XML is passed through unchanged, with no
                        // root element added.
                        if (resulJson.Contains("<"))
                        {
                            resultado = resulJson;
                        }
                        else
                        {
                            // Example: status NotFound, body "Not found", type "FOLIO" gives
                            // "<FOLIO>NotFound - Not found</FOLIO>"; an empty body gives
                            // "<FOLIO>NotFound</FOLIO>".
                            resultado = string.Format("<{0}>{3}{1}{2}</{0}>", documment_type, response.StatusCode, resulJson.Equals("") ? "" : " - " + resulJson, resultado);
                        }
                    }
                }

                return resultado;
            }
            catch (Exception excep)
            {
                throw new ArgumentException(excep.Message + ", StackTrace: " + excep.StackTrace);
            }
        }
        #endregion

    }
}
