/*
 * Takes a request that names a process, loads connection settings from its additional-parameters
 * XML into static fields, and sends the request to a REST billing endpoint. Request XML is turned
 * into JSON and sent by POST, or the document identifiers are put into the URL for a GET, both
 * with Basic authentication. JSON replies are turned back into XML under a chosen root element,
 * and plain-text replies are split into a code and a message. For payment and retention vouchers,
 * every detail is sent before the header, and the header is sent only when all details were
 * accepted with no reply. The final XML goes through an XSLT response transformation, and errors
 * raised during dispatch become an error XML.
 */
using System;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using System.Web;
using System.Net;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using TellaVo.Clases;
using System.Text.RegularExpressions;
using RestSharp;


namespace TellaVo
{
    public class ProcesarPeticiones_Atlantic_Peru
    {
        #region "PROCESOS"
        /// <summary>
        /// Procesar upper-cases the request's Proceso and compares it with these values, not with
        /// the constant names, so callers must send values such as ENVIAR_CLIENTE.
        /// </summary>
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        private const string CARGAR_DOCUMENTO_PAGO = "ENVIAR_COMPROBANTE_PAGO";
        private const string ESTADO_DOCUMENTO_PAGO = "ESTADO_COMPROBANTE_PAGO";
        private const string ANULAR_DOCUMENTO_PAGO = "ANULAR_DOCUMENTO_PAGO";
        private const string CARGAR_DOCUMENTO_RETENCION = "ENVIAR_COMPROBANTE_RETENCION";
        private const string ESTADO_DOCUMENTO_RETENCION = "ESTADO_COMPROBANTE_RETENCION";
        private const string ANULAR_DOCUMENTO_RETENCION = "ANULAR_DOCUMENTO_RETENCION";
        #endregion

        #region "Variables Locales"
        /// <summary>
        /// Serializes every Procesar call, so one request's settings cannot be overwritten by
        /// another request while it is in use.
        /// </summary>
        private static readonly object _procesarLock = new object();
        /// <summary>
        /// These settings are static and are overwritten by every Procesar call. Procesar holds a
        /// lock while it loads and uses them.
        /// </summary>
        private static string Usuario;
        private static string Password;
        private static string RutaLog;
        private static bool GuardarLog;
        private static string url_facturador;
        private static string url_metodo_cliente;
        private static string url_metodo_cabecera_comp_pago;
        private static string url_metodo_detalle_comp_pago;
        private static string url_metodo_baja_comp_pago;
        private static string url_metodo_consultar_comp_pago;
        private static string url_metodo_cabecera_comp_reten;
        private static string url_metodo_detalle_comp_reten;
        private static string url_metodo_anulacion_comp_reten;
        private static string url_metodo_consultar_comp_reten;
        #endregion

        #region "Metodo InicializarParametros"
        /// <summary>
        /// Must run before any sender, because CargarDocumento and EstadoDocumento read the
        /// credentials and logging flags from the static fields set here. Each setting comes from a
        /// child element of parametros_adicionales, and a missing element gives the default shown.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile _XMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            Usuario = _XMLFile.GetValueNodo("parametros_adicionales/username", "");
            Password = _XMLFile.GetValueNodo("parametros_adicionales/password", "");
            url_facturador = _XMLFile.GetValueNodo("parametros_adicionales/url_facturador", "");
            url_metodo_cliente = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_cliente", "");
            url_metodo_cabecera_comp_pago = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_cabecera_comp_pago", "");
            url_metodo_detalle_comp_pago = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_detalle_comp_pago", "");
            url_metodo_baja_comp_pago = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_baja_comp_pago", "0");
            url_metodo_consultar_comp_pago = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_consultar_comp_pago", "");
            url_metodo_cabecera_comp_reten = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_cabecera_comp_reten", "");
            url_metodo_detalle_comp_reten = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_detalle_comp_reten", "");
            url_metodo_anulacion_comp_reten = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_anulacion_comp_reten", "");
            url_metodo_consultar_comp_reten = _XMLFile.GetValueNodo("parametros_adicionales/url_metodo_consultar_comp_reten", "");
            string g_log = _XMLFile.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = _XMLFile.GetValueNodo("parametros_adicionales/ruta_log", "");

            // An empty guardar_log counts as logging off, the same as a missing element.
            g_log = string.IsNullOrEmpty(g_log) ? "0" : g_log;

            #region Validaciones log

            // Only the exact strings "1" and "0" are accepted, so values such as "true" or " 1"
            // throw.
            if (!g_log.Equals("1") && !g_log.Equals("0"))
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            // The log folder is created ahead of time, so Log.CreateLog can write into it later.
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog)) { Directory.CreateDirectory(RutaLog); } ;
            // Logging is on only when ruta_log is set and guardar_log is "1". "1" becomes 1 and
            // then true, so without a folder the flag is ignored.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(g_log)) : false;

            #endregion

            // Every sender resolves its endpoint against this base URL, so it is checked last and
            // blocks all processes when it is empty.
            if (string.IsNullOrEmpty(url_facturador))
                throw new Exception("La variable 'url_facturador' no puede ser vacía o nula.");
        }
        #endregion

        #region "Metodo Procesar"
        /// <summary>
        /// Returns a response whose Xml holds either the transformed service reply or an error
        /// element. The whole call runs under the lock.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            lock (_procesarLock)
            {
            SoapResponse _Response = new SoapResponse();

            string xml_respuesta = "";

            // Called outside the try, so an invalid guardar_log or an empty url_facturador reaches
            // the caller as an exception instead of an error XML.
            InicializarParametros(_Request);

            #region "Procesamos la peticion"
            try
            {
                // Upper-casing makes the match case-insensitive. A null Proceso throws here and is
                // caught, so it becomes an error XML.
                switch (_Request.Proceso.ToUpper())
                {
                    case CARGAR_DOCUMENTO_PAGO:
                        xml_respuesta = CargarDocumentoPagoRetencion(_Request, url_metodo_cabecera_comp_pago, url_metodo_detalle_comp_pago);
                        break;
                    case ESTADO_DOCUMENTO_PAGO:
                        xml_respuesta = EstadoDocumento(_Request.Xml_peticion, url_facturador, url_metodo_consultar_comp_pago, "atlantic");
                        break;
                    case ANULAR_DOCUMENTO_PAGO:
                        // Annulments and client loads send the whole request XML as one document,
                        // without splitting it into header and details.
                        xml_respuesta = CargarDocumento(_Request.Xml_peticion, url_facturador, url_metodo_baja_comp_pago, "atlantic");
                        break;
                    case CARGAR_DOCUMENTO_RETENCION:
                        xml_respuesta = CargarDocumentoPagoRetencion(_Request, url_metodo_cabecera_comp_reten, url_metodo_detalle_comp_reten);
                        break;
                    case ESTADO_DOCUMENTO_RETENCION:
                        xml_respuesta = EstadoDocumento(_Request.Xml_peticion, url_facturador, url_metodo_consultar_comp_reten, "atlantic");
                        break;
                    case ANULAR_DOCUMENTO_RETENCION:
                        xml_respuesta = CargarDocumento(_Request.Xml_peticion, url_facturador, url_metodo_anulacion_comp_reten, "atlantic");
                        break;
                    case CARGAR_CLIENTE:
                        xml_respuesta = CargarDocumento(_Request.Xml_peticion, url_facturador, url_metodo_cliente, "atlantic");
                        break;
                    default:
                        throw new Exception("Debe digitar un proceso valido: [ENVIAR_CLIENTE] [ENVIAR_COMPROBANTE_PAGO] [ESTADO_COMPROBANTE_PAGO] [ANULAR_DOCUMENTO_PAGO] [ENVIAR_COMPROBANTE_RETENCION] [ESTADO_COMPROBANTE_RETENCION] [ANULAR_DOCUMENTO_RETENCION]");
                }

                // The stylesheet is chosen by Facturador and by Proceso as the caller sent it, not
                // upper-cased.
                string xml_respuesta_transformada = XsltTransformation.TransformarXML(xml_respuesta, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

                _Response.Xml = xml_respuesta_transformada;

                return _Response;
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the exception type and stack trace into the error element as
                // well as the message.
                _Response.Xml = string.Format("<respuesta><zenrilin><error>{0}</error></zenrilin></respuesta>", ex.ToString());
                return _Response;
            }
            #endregion
            }
        }
        #endregion

        #region "Metodo Cargar Documentos Pago y Retencion"
        /// <summary>
        /// Returns a root element that holds the header reply followed by a detalles element with
        /// the concatenated detail replies, or with an error message in either position.
        /// </summary>
        private static string CargarDocumentoPagoRetencion(SoapRequest _Request, string url_cabecera, string url_detalle)
        {
            SoapResponse _Response = new SoapResponse();
            XmlDocument _XmlRead = new XmlDocument();
            string comprobante_cabecera="", comprobante_detalle="", nodo_raiz="atlantic";
            string nodo_cabecera = "cabecera";
            string nodo_detalle = "detalle";
            string mensage = "";
            string mensage_catch = "";

            try
            {
                _XmlRead.LoadXml(_Request.Xml_peticion);

                // Finds every detalle element at any depth, so nested or repeated detalle tags are
                // each sent on their own.
                XmlNodeList xnll = _XmlRead.GetElementsByTagName(nodo_detalle);

                foreach (XmlNode xn in xnll)
                {
                    string detalle = xn.InnerXml;
                    // The inner content is wrapped again in a detalle element, so the JSON
                    // conversion sees detalle as the root.
                    detalle = string.Format("<{0}>{1}</{0}>", nodo_detalle,detalle);
                    // Accepted details come back as an empty string and add nothing. Each rejected
                    // detail adds its own XML, which later stops the header from being sent.
                    comprobante_detalle = comprobante_detalle + CargarDocumento(detalle, url_facturador,url_detalle,nodo_detalle);
                }
            }
            catch(Exception ex)
            {
                // A parse error, or a failure on any detail, ends the loop at that point. Details
                // sent earlier are not undone.
                mensage = ex.Message;
            }

            try
            {
                // The header is sent only when every detail reply came back empty, or when there
                // were no details, and no detail send failed. One rejected detail keeps the header unsent.
                if (comprobante_detalle.Equals("") && mensage.Equals(""))
                {

                    XmlNodeList xnl = _XmlRead.GetElementsByTagName(nodo_cabecera);
                    // Only the first cabecera element is sent. If there is none, xnl[0] is null
                    // and the catch below handles it.
                    string cabecera = string.Format("<{0}>{1}</{0}>", nodo_cabecera,xnl[0].InnerXml);
                    comprobante_cabecera = CargarDocumento(cabecera, url_facturador, url_cabecera,nodo_cabecera);
                }

                // A failure from the first phase replaces the collected detail replies in the
                // output.
                comprobante_detalle = mensage.Equals("") ? comprobante_detalle : mensage;
                // Example: an accepted header with no rejected details gives the root element
                // holding the header XML, then an empty detalles element.
                return string.Format("<{0}>{1}<{3}>{2}</{3}></{0}>", nodo_raiz, comprobante_cabecera, comprobante_detalle, "detalles"); ;
            }
            catch (Exception ex)
            {
                // The header failure message goes where the header reply would be, and the detail
                // part keeps the first-phase message or the collected details.
                mensage_catch = ex.Message;
                mensage = mensage.Equals("") ? comprobante_detalle : mensage;
                return string.Format("<{0}>{1}<{3}>{2}</{3}></{0}>", nodo_raiz, mensage_catch, mensage, "detalles");
            }
        }
        #endregion


        #region "Metodo Cargar Documento"
        /// <summary>
        /// POSTs one XML document as JSON to url_metodo resolved against url_origen. The JSON reply
        /// comes back as XML under nodo_xml, and a text reply becomes an XML with item, code and
        /// message, or an empty string.
        /// </summary>
        public static string CargarDocumento(string xml_peticion, string url_origen, string url_metodo, string nodo_xml)
        {
            SoapResponse _Response = new SoapResponse();


            // Standard relative URI resolution: a base ending in ".../v1" with "cliente" gives
            // ".../cliente", while ".../v1/" gives ".../v1/cliente".
            Uri url_envio_api = new Uri(new Uri(url_origen), url_metodo);

            string url_envio = url_envio_api.ToString();

            try
            {
                //AUTORIZACION
                string usuarioSinCodificar = Usuario + ":" + Password;
                var usuarioCodificar = System.Text.Encoding.UTF8.GetBytes(usuarioSinCodificar);

                //OBTENER INDICE
                string pattern = string.Format("<{0}>(.*?)</{0}>", "INDICE");
                // Both the XML and the pattern are upper-cased, so the INDICE tag matches in any
                // case, but the captured value is upper-cased too. It is empty when there is no
                // tag, and because the pattern has no Singleline option it does not match across
                // line breaks.
                string _indice = (Regex.Match(xml_peticion.ToUpper(), pattern.ToUpper()).Groups[1].Value);

                string jsonPeticion = JSon.XmlToJSON(xml_peticion);

                //INVOCAMOS AL API
                var client = new RestClient(url_envio);

                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/json");
                // Basic credentials are the Base64 of the UTF-8 bytes of "Usuario:Password", taken
                // from the static fields.
                request.AddHeader("authorization", "Basic " + Convert.ToBase64String(usuarioCodificar));
                request.AddParameter("application/json", jsonPeticion + "\n", ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);

                var contentResponse = response.Content;

                if (GuardarLog) { Log.CreateLog(RutaLog, string.Format("Json Envio: {0} {1}Respuesta:{2}", jsonPeticion, "\n\r", contentResponse), false, "", true, "log"); }

                // Only status 500 throws. Other error statuses go on to the content parsing below.
                if (response.StatusCode == HttpStatusCode.InternalServerError)
                    throw new ArgumentException("<![CDATA[" + contentResponse + "]]>");

                // Any reply that contains '{' is treated as JSON and turned into XML with nodo_xml
                // as the root element.
                if (contentResponse.Contains("{"))
                {
                    XmlDocument xmlNode = JsonConvert.DeserializeXmlNode(contentResponse, nodo_xml);
                    contentResponse = xmlNode.InnerXml;
                }
                else
                {
                    string codigo = "", error = "";
                    // Skips the first character, reads the next four as the code, and takes
                    // everything from index 6 as the message. For example, "2282-Texto" in quotes
                    // gives code 2282 and message Texto with the closing quote. A reply shorter
                    // than six characters throws.
                    codigo = contentResponse.Substring(1, 4);
                    error = contentResponse.Substring(6, contentResponse.Length - 6);

                    // Codes 2282 and 0000 count as accepted for details and clients, giving an
                    // empty string. A header reply always produces the item, code and message XML.
                    if ((codigo.Equals("2282") || codigo.Equals("0000")) && (!nodo_xml.Equals("cabecera")))
                    {
                        contentResponse = "";
                    }
                    else
                    {
                        contentResponse = string.Format("<{0}><item>{1}</item><codigo>{2}</codigo><mensaje>{3}</mensaje></{0}>", nodo_xml, _indice, codigo, error);
                    }
                }


                return contentResponse;
            }
            catch (Exception ex)
            {
                // Only the message is kept. The type and stack trace are lost, so callers always
                // see an ArgumentException.
                throw new ArgumentException(ex.Message);
            }
        }
        #endregion       
         

        #region "Metodo API EstadoDocumento"
        /// <summary>
        /// Looks up a document with a GET built from ruc_emisor, the optional tipodocu and
        /// nro_efact, read from the request XML. A JSON reply comes back as XML under nodo_xml, and
        /// any other reply comes back unchanged.
        /// </summary>
        private static string EstadoDocumento(string xml_peticion, string url_origen, string url_metodo, string nodo_xml)
        {
            SoapResponse _Response = new SoapResponse();

            Uri url_envio_api = new Uri(new Uri(url_origen), url_metodo);

            string url_envio = url_envio_api.ToString();

            XmlDocument _XmlPeticion = new XmlDocument();
            // Parsed outside the try, so invalid XML throws its own exception type to Procesar.
            _XmlPeticion.LoadXml(xml_peticion);

            string tipodocu = _XmlPeticion.SelectSingleNode("atlantic/tipodocu") != null ? _XmlPeticion.SelectSingleNode("atlantic/tipodocu").InnerText.Trim() : string.Empty;
            // When tipodocu is present it becomes its own path segment with a trailing slash. When
            // it is absent, that segment is left out.
            tipodocu = tipodocu.Equals("") ? "" : string.Format("{0}/", tipodocu);

            string ruc_emisor = _XmlPeticion.SelectSingleNode("atlantic/ruc_emisor") != null ? _XmlPeticion.SelectSingleNode("atlantic/ruc_emisor").InnerText.Trim() : string.Empty;
            string nro_efact = _XmlPeticion.SelectSingleNode("atlantic/nro_efact") != null ? _XmlPeticion.SelectSingleNode("atlantic/nro_efact").InnerText.Trim() : string.Empty;

            try
            {
                //AUTORIZACION
                string usuarioSinCodificar = Usuario + ":" + Password;
                var usuarioCodificar = System.Text.Encoding.UTF8.GetBytes(usuarioSinCodificar);

                //INVOCAMOS AL API
                url_envio = string.Format("{0}{1}/{2}{3}/", url_envio, ruc_emisor, tipodocu, nro_efact);
                // Example: a resolved URL ending in "consulta/" with ruc 20123, tipodocu 01 and
                // number F001-1 gives "consulta/20123/01/F001-1/". The ruc is appended directly,
                // so the resolved URL needs its own trailing slash.
                var client = new RestClient(url_envio);

                var request = new RestRequest(Method.GET);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("authorization", "Basic " + Convert.ToBase64String(usuarioCodificar));
                IRestResponse response = client.Execute(request);

                var contentResponse = response.Content;

                if (response.StatusCode == HttpStatusCode.InternalServerError)
                    throw new ArgumentException(contentResponse);

                if (contentResponse.Contains("{"))
                {
                    // Drops the first character and the last two before converting, so the reply
                    // must have that outer wrapping. A reply shorter than three characters throws.
                    contentResponse = contentResponse.Substring(1, contentResponse.Length - 1);
                    contentResponse = contentResponse.Substring(0, contentResponse.Length - 2);
                    contentResponse = JsonConvert.DeserializeXmlNode(contentResponse, nodo_xml).InnerXml;
                }


                return contentResponse;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Plain holder of string properties. It is nested, so code elsewhere reaches it through
        /// the outer class name.
        /// </summary>
        public class ComprobanteXmlModelView
        {
            public string ComprobanteXmlFichero { get; set; }
            public string TokenClave { get; set; }
            public string ClienteRuc { get; set; }
            public string ClienteNombre { get; set; }
            public string ClienteEmail { get; set; }
            public string FicherosAdjuntos { get; set; }
        }
    }
}
