/*
 * Sends signed electronic documents to the FreeRisk billing service and queries their status over
 * HTTP, turning each JSON reply into XML that is reshaped by an XSLT step before it goes back to
 * the caller. Procesar is the entry point: it first loads every setting from the request's
 * additional-parameters XML into thread-static fields, then dispatches on the requested process
 * name. The upload and status methods read those fields instead of taking arguments, so on any
 * given thread they rely on InicializarParametros having already run. The public CargarDocumento
 * and ObtenerToken have the same dependency when called directly.
 */
#region Usings

using System;
using System.Text;
using System.IO;
using System.Net.Http;
using Zeus_QR;
using System.Xml;
using TellaVo.Clases;
using TellaVo._Code.FreeRisk_2;
using System.Net;
using System.Net.Http.Headers;
using RestSharp;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Data;

#endregion

namespace TellaVo
{
    public class ProcesarPeticiones_FreeRiskEcuador_2
    {
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO"; 
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO"; // CONSULTAR ESTADO_DOCUMENTO DE UN DOCUMENTO 
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE"; // ENVIAR LA SOLICITUD DE CREACIÓN DE UN CLIENTE 

        /// <summary>
        /// Each thread keeps its own copy of these fields. Values stay in place between calls on
        /// the same thread until the next InicializarParametros overwrites them.
        /// </summary>
        [ThreadStatic] static string ClienteEmail;
        [ThreadStatic] static string ClienteNombre;
        [ThreadStatic] static string ClienteRuc;
        [ThreadStatic] static string Token;
        [ThreadStatic] static string ComprobanteId;
        [ThreadStatic] static string DocId;
        [ThreadStatic] static string RutaLog;
        [ThreadStatic] static bool GuardarLog;
        [ThreadStatic] static string FileName;
        [ThreadStatic] static string ZipName;
        [ThreadStatic] static string UrlFacturador;
        [ThreadStatic] static string UrlMetodo_ObtenerToken;
        [ThreadStatic] static string UrlMetodo_CargaDocumento;
        [ThreadStatic] static string UrlMetodo_EstadoDocumento;
        /// <summary>
        /// Loads the parameters before dispatching, so every branch sees the current request's
        /// settings. An unknown process name throws instead of returning a response.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse response = new SoapResponse();

            InicializarParametros(_Request);

            // Upper-casing makes the match case-insensitive, so "estado_documento" selects the
            // status branch. A null Proceso throws before any branch is reached.
            switch (_Request.Proceso.ToUpper())
            {
                // ENVIAR_DOCUMENTO - CARGAR UN DOCUMENTO (FACTURA, NOTA CREDITO, RETENCION) AL FACTURADOR...
                case CARGAR_DOCUMENTO:
                    response = CargarDocumento(_Request);
                    break;

                    // ESTADO_DOCUMENTO - OBTENER EL ESTADO DE UN DOCUMENTO (EN PROCESO, AUTORIZADO, ANULADO)
                case ESTADO_DOCUMENTO:
                    response = EstadoDocumento(_Request);
                    break;

                    // ENVIAR_CLIENTE - SOLICITUD DE CREAR UN CLIENTE 
                case CARGAR_CLIENTE:
                    // This branch contacts no service and returns the empty SoapResponse created
                    // at the top of the method.
                    break;

                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [ESTADO_DOCUMENTO] [ENVIAR_CLIENTE]");
            }

            return response;
        }

        /// <summary>
        /// Reads each setting with an empty-string default, except guardar_log, whose default is
        /// "0". It then validates the logging flag, creates the log folder if needed and requires
        /// url_facturador. Method-specific URLs and the token are checked later by the methods that
        /// use them.
        /// </summary>
        private static void InicializarParametros(SoapRequest _request)
        {
            ClsXMLFile XMLParametros = new ClsXMLFile(_request.Xml_parametros_adicionales);

            // CARGAR EL XML DE PARAMETROS EN UNA CLASE...

            ClienteEmail = XMLParametros.GetValueNodo("parametros_adicionales/cliente_email", "");
            ClienteNombre = XMLParametros.GetValueNodo("parametros_adicionales/cliente_nombre", "");
            ClienteRuc = XMLParametros.GetValueNodo("parametros_adicionales/cliente_ruc", "");
            Token = XMLParametros.GetValueNodo("parametros_adicionales/token", "");
            ComprobanteId = XMLParametros.GetValueNodo("parametros_adicionales/comprobante_id", "");
            DocId = XMLParametros.GetValueNodo("parametros_adicionales/documment_id", "");
            FileName = XMLParametros.GetValueNodo("parametros_adicionales/file_name", "");
            ZipName = XMLParametros.GetValueNodo("parametros_adicionales/zip_name", "");
            string guardarlog = XMLParametros.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = XMLParametros.GetValueNodo("parametros_adicionales/ruta_log", "");

            UrlFacturador = XMLParametros.GetValueNodo("parametros_adicionales/url_facturador", "");
            UrlMetodo_ObtenerToken = XMLParametros.GetValueNodo("parametros_adicionales/url_metodo_obtener_token", "");
            UrlMetodo_CargaDocumento = XMLParametros.GetValueNodo("parametros_adicionales/url_metodo_carga_documento", "");
            UrlMetodo_EstadoDocumento = XMLParametros.GetValueNodo("parametros_adicionales/url_metodo_estado_documento", "");

            // VERIFICA QUE EL PARAMETRO "GUARDARLOG" NO ESTE VACIO Y ADEMAS DEBE TENER UN VALOR "0" NADA DE GUARDAR EN LOG Ó "1" SI GUARDAR EN LOG LAS PETICIONES QUE SE REALICEN... 
            guardarlog = (string.IsNullOrEmpty(guardarlog)) ? "0" : guardarlog;
            // After an empty value is turned into "0", only "0" and "1" pass. "true" or "2" stop
            // initialization with an exception.
            if (!guardarlog.Equals("1") && !guardarlog.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // SI GUARDARLOG ES 1 DEBE EXISTIR EL DIRECTORIO DONDE SE GUARDARAN LOS LOGS.
            if (!string.IsNullOrEmpty(RutaLog))
            {
                // The folder is created whenever ruta_log is set, even if guardar_log is "0".
                if (!Directory.Exists(RutaLog))
                {
                    Directory.CreateDirectory(RutaLog);
                }
            }
            // Logging is on only when both a path and "1" are given. For example, guardar_log "1"
            // with an empty ruta_log gives false, and "1" with a path gives true.
            GuardarLog = (!string.IsNullOrEmpty(RutaLog)) ? Convert.ToBoolean(Convert.ToInt32(guardarlog)) : false;


            // This is the only URL required for every process; the method path URLs are validated
            // inside each operation.
            if (string.IsNullOrEmpty(UrlFacturador))
            {
                throw new Exception("La variable 'url_facturador' no puede ser vacía o nula.");
            }
        }

        /// <summary>
        /// Posts the request XML as JSON together with the token and client data, then converts the
        /// JSON reply to XML and runs it through the response XSLT for this billing provider and
        /// process. Missing URL or token settings, and any failure along the way, come out as an
        /// ArgumentException that carries only the original message.
        /// </summary>
        public static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            string stringresult = "";

            try
            {
                // SE CONVIERTE EL XML A BYTE()[]
                byte[] xmlBytes = Encoding.UTF8.GetBytes(_Request.Xml_peticion);
                if (string.IsNullOrEmpty(UrlMetodo_CargaDocumento))
                {
                    throw new Exception("La variable 'url_metodo_carga_documento' no puede ser vacía o nula.");
                }

                if (string.IsNullOrEmpty(Token))
                {
                    throw new Exception("La variable 'Token' no puede ser vacía o nula.");
                }

                // When serialized to JSON, the byte array becomes a base64 string. The property
                // names here are the field names the service receives.
                var xmlCarga = new
                {
                    ComprobanteXmlFichero = xmlBytes,
                    TokenClave = Token,
                    ClienteRuc = ClienteRuc,
                    ClienteNombre = ClienteNombre,
                    ClienteEmail = ClienteEmail
                };

                // CONSUMIR EL WEB SERVICE DE "FREERISK" PARA CARGAR EL DOCUMENTO QUE DEBE SER UN XML FIRMADO...    
                using (var httpClient = new HttpClient())
                {
                    Uri fullAddress_Documento = new Uri(new Uri(UrlFacturador), UrlMetodo_CargaDocumento);
                    string URL_ENVIO_DOCUMENTO = fullAddress_Documento.ToString();

                    var responseTask = httpClient.PostAsJsonAsync(URL_ENVIO_DOCUMENTO, xmlCarga);
                    // Reading Result blocks the calling thread until the POST completes.
                    var resultado = responseTask.Result;

                    // Only status 200 is parsed. Any other status, including other 2xx codes, goes
                    // to the error text below.
                    if (resultado.StatusCode == HttpStatusCode.OK)
                    {
                        stringresult = resultado.Content.ReadAsStringAsync().Result;

                        // The JSON is wrapped in a root element named freerisk2. InnerXml of the
                        // document includes that root, so the XSLT receives
                        // <freerisk2>…</freerisk2>.
                        string _XmlNodeName = JsonConvert.DeserializeXmlNode(stringresult, "freerisk2").InnerXml;
                        string _XmlNodeName_Value = JsonConvert.DeserializeXmlNode(stringresult, "freerisk2").InnerText;

                        #region Respuesta_RetornoCarga

                        SoapResponse response = new SoapResponse();
                        string Result_transform = XsltTransformation.TransformarXML(_XmlNodeName.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

                        response.Xml = Result_transform;
                        return response;

                        #endregion
                    }

                    SoapResponse responseError = new SoapResponse();
                    // The status enum name is used in the text. A 404, for example, yields "Error
                    // - NotFound".
                    responseError.Xml = $"Error - {resultado.StatusCode}";
                    return responseError;
                }
            }
            catch (Exception ex)
            {
                // Wrapping keeps only the message, so the original exception type and stack are
                // not passed on.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Another upload path built on RestSharp. It removes the XML declaration from the document
        /// before encoding it, and it serializes the typed RespuestaError reply to XML for the same
        /// XSLT step. It uses the same thread-static settings and checks as CargarDocumento.
        /// </summary>
        private static SoapResponse CargarDocumento2(SoapRequest _Request)
        {
            try
            {
                if (string.IsNullOrEmpty(UrlMetodo_CargaDocumento))
                {
                    throw new Exception("La variable 'url_metodo_carga_documento' no puede ser vacía o nula.");
                }

                if (string.IsNullOrEmpty(Token))
                {
                    throw new Exception("La variable 'Token' no puede ser vacía o nula.");
                }

                var _Url_Documento = UrlFacturador;

                var cliente = new RestClient($"{_Url_Documento}");

                var request = new RestRequest($"{UrlMetodo_CargaDocumento}", Method.POST);
                string strP = "";

                strP = _Request.Xml_peticion;

                string strX = "";

                // The replacements below match exact strings only. A declaration with different
                // spacing, quoting or attributes stays in the document.
                strX = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"UTF - 8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf - 8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"UTF - 8\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf - 8\"?>";
                strP = strP.Replace(strX, "");


                // Encoding happens after the declarations are stripped, so the bytes sent never
                // include them.
                byte[] xmlBytes = Encoding.UTF8.GetBytes(strP);


                var xmlCarga = new
                {
                    ComprobanteXmlFichero = xmlBytes,
                    TokenClave = Token,
                    ClienteRuc = ClienteRuc,
                    ClienteNombre = ClienteNombre,
                    ClienteEmail = ClienteEmail
                };

                request.AddBody(xmlCarga);

                // Each Execute call sends the request. Here the POST is issued twice: the first
                // reply's raw text is kept in result, and the second reply is deserialized into
                // RespuestaError.
                IRestResponse response = cliente.Execute<object>(request);
                string result = response.Content; // raw content as string 


                RespuestaError saveEntCustomer = cliente.Execute<RespuestaError>(request).Data;


                StringWriter sw = new StringWriter();
                // saveEntCustomer must be non-null here because GetType is called on it.
                XmlSerializer xs = new XmlSerializer(saveEntCustomer.GetType());
                xs.Serialize(sw, saveEntCustomer);

                string xml = XsltTransformation.RemoverNodoEncoding(sw.ToString());


                #region Respuesta_RetornoCarga

                SoapResponse Response_RetornoCarga = new SoapResponse();
                // Uses the same response XSLT lookup as the upload, keyed by provider and process
                // name.
                string Result_transform = XsltTransformation.TransformarXML(xml.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

                Response_RetornoCarga.Xml = Result_transform;
                return Response_RetornoCarga;

                #endregion

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the string's UTF-16 code units directly, giving two bytes per char in the
        /// machine's byte order. For example, "AB" becomes 4 bytes. This is not UTF-8.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Queries a document's status by sending comprobante_id as the "id" parameter of a GET. It
        /// serializes the RespuestaError reply to XML and transforms it like an upload reply. The
        /// URL path and token must be set, but the token itself is not sent with this request.
        /// </summary>
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                if (string.IsNullOrEmpty(UrlMetodo_EstadoDocumento))
                {
                    throw new Exception("La variable 'url_metodo_estado_documento' no puede ser vacía o nula.");
                }

                if (string.IsNullOrEmpty(Token))
                {
                    throw new Exception("La variable 'Token' no puede ser vacía o nula.");
                }

                var cliente = new RestClient(UrlFacturador);

                var request = new RestRequest($"{UrlMetodo_EstadoDocumento}", Method.GET);
                // For a GET, RestSharp places this parameter in the query string. An empty
                // comprobante_id is sent as is.
                request.AddParameter("id", ComprobanteId);

                RespuestaError saveEntCustomer = cliente.Execute<RespuestaError>(request).Data;

                StringWriter sw = new StringWriter();
                XmlSerializer xs = new XmlSerializer(saveEntCustomer.GetType());
                xs.Serialize(sw, saveEntCustomer);

                string xml = XsltTransformation.RemoverNodoEncoding(sw.ToString());

                #region Respuesta_RetornoCarga

                SoapResponse Response_RetornoCarga = new SoapResponse();
                string Result_transform = XsltTransformation.TransformarXML(xml.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

                Response_RetornoCarga.Xml = Result_transform;
                return Response_RetornoCarga;

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region FreeRiskEcuador_2.cs

        /// <summary>
        /// Fetches a company token by RUC with a GET that passes the RUC as rucEmpresa. It relies
        /// on UrlFacturador and the token path having been loaded by InicializarParametros on this
        /// thread.
        /// </summary>
        public static string ObtenerToken(string Ruc)
        {
            try
            {
                if (string.IsNullOrEmpty(UrlMetodo_ObtenerToken))
                {
                    throw new Exception("La variable 'url_metodo_obtener_token' no puede ser vacía o nula.");
                }

                var cliente = new RestClient(UrlFacturador);

                var request = new RestRequest($"{UrlMetodo_ObtenerToken}", Method.GET);
                request.AddParameter("rucEmpresa", Ruc);

                EmpresaModelView saveEntEmpresa = cliente.Execute<EmpresaModelView>(request).Data;

                // Throws if the reply could not be turned into an EmpresaModelView, because Data
                // would then be null.
                return saveEntEmpresa.Token;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        #region "--------- Clases............."

        /// <summary>
        /// Same shape as the anonymous upload payload plus FicherosAdjuntos, but with the XML file
        /// typed as a string instead of bytes.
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

        #endregion
    }
}
