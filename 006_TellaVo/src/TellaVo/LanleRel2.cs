/*
 * Takes a SOAP-style request, reads connection and logging settings from its additional-parameters
 * XML, and routes it by process name to document sending, voiding, status or existence handlers.
 * Each handler builds a BrasaTo.Connector with the stored credentials, calls it, and passes the
 * connector's text result through XsltTransformation to form the response XML. Settings live in
 * static fields that are rewritten on every call, and Procesar holds one lock around both
 * initialisation and handling. That keeps concurrent requests from mixing credentials or log
 * paths. The status handler also downloads the signed XML and a zipped receipt, pulls out digest,
 * signature and response code, and can save the PDF inside a configured folder.
 */
using System;
using System.Configuration;
using System.Xml;
using TellaVo.Clases;
using System.IO;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;

namespace TellaVo
{
    public class LanleRel2
    {
        /// <summary>
        /// Process names matched against the request's Proceso after upper-casing, so callers may
        /// send any letter case.
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        private const string EXISTE_DOCUMENTO = "EXISTE_DOCUMENTO";
        private const string ANULAR_DOCUMENTO = "ANULAR_DOCUMENTO";

        /// <summary>
        /// Paths read from the additional-parameters XML through ClsXMLFile.GetValueNodo; the
        /// filtros paths are read by the status, existence and voiding handlers.
        /// </summary>
        private const string CADENA_PARAMETROS_ADI_RUC = "parametros_adicionales/ruc";
        private const string CADENA_PARAMETROS_ADI_USERNAME = "parametros_adicionales/username";
        private const string CADENA_PARAMETROS_ADI_PASSWORD = "parametros_adicionales/password";
        private const string CADENA_PARAMETROS_ADI_ENVIRONMENT_URL = "parametros_adicionales/environment_url";
        private const string CADENA_PARAMETROS_ADI_GUARDAR_LOG = "parametros_adicionales/guardar_log";
        private const string CADENA_PARAMETROS_ADI_RUTA_LOG = "parametros_adicionales/ruta_log";
        private const string CADENA_PARAMETROS_ADI_DOCUMENT_TYPE = "parametros_adicionales/documment_type";
        private const string CADENA_PARAMETROS_ADI_SEPARADOR = "parametros_adicionales/separador";
        private const string CADENA_PARAMETROS_ADI_DOCUMENT_TYPE_XML_ESTADO = "parametros_adicionales/filtros/documment_type";
        private const string CADENA_PARAMETROS_ADI_DOCUMENT_ID = "parametros_adicionales/filtros/documment_id";
        private const string CADENA_PARAMETROS_ADI_RUTA_PDF = "parametros_adicionales/ruta_Pdf";
        private const string CADENA_PARAMETROS_ADI_GUARDAR_PDF = "parametros_adicionales/guardar_Pdf";

        private const string CADENA_PRODUCCION = "PRODUCCION";
        private const string CADENA_PRUEBAS = "PRUEBAS";

        /// <summary>
        /// Values of the document_type parameter, compared after ToUpper; both FACTURAS and BOLETAS
        /// map to the same Factura label below.
        /// </summary>
        private const string CADENA_FACTURA = "FACTURAS";
        private const string CADENA_BOLETA = "BOLETAS";
        private const string CADENA_NOTACREDITO = "NOTACREDITO";
        private const string CADENA_NOTADEBITO = "NOTADEBITO";
        private const string CADENA_RETENCION = "RETENCION";
        private const string CADENA_REMISION = "REMISION";

        private const string ENUM_FACTURA = "Factura";
        private const string ENUM_NOTACREDITO = "NotaCredito";
        private const string ENUM_NOTADEBITO = "NotaDebito";
        private const string ENUM_RETENCION = "Retencion";
        private const string ENUM_REMISION = "Remision";

        /// <summary>
        /// Lazy pattern that matches the first element with the given tag on one line; group 0 is
        /// the whole match, tags included, which is why every use strips the opening and closing
        /// tags afterwards.
        /// </summary>
        private const string PATRON_COMODIN = "<{0}>(.*?)</{0}>";
        private const string CADENA_BASE_COMODIN = "<{0}>(.*?)</{0}>";
        private const int CANTIDAD_MATCHING = 0;

        private const string ENUM_NUMERO_DOCUMENTO = "SerieDocumento";
        private const string CADENA_INICIO_NUMERO_DOCUMENTO = "<SerieDocumento>";
        private const string CADENA_FINAL_NUMERO_DOCUMENTO = "</SerieDocumento>";
        private const string ENUM_TIPO_DOCUMENTO = "TipoDocumento";
        private const string CADENA_INICIO_TIPO_DOCUMENTO = "<TipoDocumento>";
        private const string CADENA_FINAL_TIPO_DOCUMENTO = "</TipoDocumento>";
        private const string ENUM_DIGEST_VALUE = "DigestValue";
        private const string CADENA_INICIO_DIGEST_VALUE = "<DigestValue>";
        private const string CADENA_FIN_DIGEST_VALUE = "</DigestValue>";
        private const string ENUM_SIGNATURE_VALUE = "SignatureValue";
        private const string CADENA_INICIO_SIGNATURE_VALUE = "<SignatureValue>";
        private const string CADENA_FIN_SIGNATURE_VALUE = "</SignatureValue>";
        /// <summary>
        /// Fragment appended to the transform input so the XSLT can read the digest (as Hash) and
        /// the signature of the signed XML.
        /// </summary>
        private const string CADENA_HASH_SIGNATURE_VALUE = "<Hash>{0}</Hash><SignatureValue>{1}</SignatureValue>";

        private const string AGRUPADOR_CARACTER = "-";
        private const string CODIGO_BASE_NODO_VACIO = "0";
        private const string CADENA_VACIA = "";
        private const string CADENA_RESULTADO_CONCATENAR = "{0}-{1}";
        private const string CODIGO_EXISTE_NODO = "1";

        private const string CADENA_ERROR_DATA_VACIA_PDF = "\r\nResultado del PDF:";
        private const string CADENA_ERROR_DATA_VACIA_XML = "\r\n\r\nResultado del XML:";
        private const string CADENA_ERROR_DATA_VACIA_CDR = "\r\n\r\nResultado del CDR:";

        /// <summary>
        /// Status-query type codes for which no receipt is downloaded; a note qualifies only when
        /// its series starts with the letter B.
        /// </summary>
        private const string CODIGO_TIPO_DOCUMENTO_FACTURA_BOLETA = "03";
        private const string CODIGO_TIPO_DOCUMENTO_NOTACREDITO = "07";
        private const string CODIGO_TIPO_DOCUMENTO_NOTADEBITO = "08";
        private const string CADENA_LETRA_B = "B";

        /// <summary>
        /// Error block placed before the XML fragment in the status response; the first slot is "1"
        /// or "0" for whether an error exists, then the code, then the description.
        /// </summary>
        private const string CADENA_ERROR_MENSAJE = "<ExisteError>{0}</ExisteError>\r\n<CodigoError>{1}</CodigoError>\r\n<Descripcion>{2}</Descripcion>";
        private const string CODIGO_ERROR_EXISTE_ERROR = "0";
        private const string CODIGO_ERROR_217 = "0";
        private const string CADENA_DESCRIPCION_217 = "Documento tipo factura boleta, no enviado a SUNAT";
        private const string CADENA_DESCRIPCION_NOTA_BOLETA = "Documento tipo Nota boleta, no enviado a SUNAT";
        private const string CODIGO_ERROR_EXISTE_ERROR_FALSO = "0";
        private const string CODIGO_ERROR_EXISTE_ERROR_VERDADERO = "1";
        private const string CODIGO_ZERO = "0";
        private const string DESCRIPCION_ERROR_INTERNO_SUNAT = "No se obtiene respuesta del documento.";
        /// <summary>
        /// Node paths inside the unzipped receipt; they only resolve after the namespace prefixes
        /// and the namespaced root tag have been stripped in EstadoDocumento.
        /// </summary>
        private const string CADENA_NODO_RESPONSE_CODE = "ApplicationResponse/DocumentResponse/Response/ResponseCode";
        private const string CADENA_NODO_DESCRIPTION = "ApplicationResponse/DocumentResponse/Response/Description";
        private const string CADENA_ERROR_INFO_PDF = ", sin embargo verifique los documentos en la carpeta \"{0}\" en el equipo servidor.";
        private const string CODIGO_ERROR_0000 = "0000";
        private const string CADENA_ERROR_0000 = "El documento \"";
        private const string CADENA_ERROR_0000_2 = "\" no se ha encontrado la constancia de recepción de la SUNAT";
        private const string CADENA_ARCHIVO_ESTADO = "Estado";

        /// <summary>
        /// Per-request settings shared by every handler; they are only consistent because
        /// InicializarParametros fills them inside the same lock that the handler then runs under.
        /// </summary>
        private static String Request_Username;
        private static String Request_Password;
        private static String EnvironmentURL;
        private static String RutaLog;
        private static Boolean GuardarLog;
        private static String ruc;
        /// <summary>
        /// Lock object serialising whole requests, so one request's credentials and log flags
        /// cannot be overwritten by another mid-call.
        /// </summary>
        private static readonly object _bloqueoProceso = new object();

        /// <summary>
        /// Fills the static settings from the request and validates them; must run before any
        /// handler, since each handler reads ruc, credentials and EnvironmentURL from these fields.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            //Leer parametro adicional de configuración
            string LogGenerico = ConfigurationManager.AppSettings["LogGenerico"];
            // When the application setting LogGenerico is "S" (any case), the raw parameters XML
            // is appended to a dated log file under RutaLogGenerico before anything else is
            // parsed.
            if (LogGenerico.ToUpper().Equals("S"))
            {
                string RutaGeneralLogErrores = ConfigurationManager.AppSettings["RutaLogGenerico"];
                Log.CreateLog(RutaGeneralLogErrores, _Request.Xml_parametros_adicionales, true, "Parametros Adicionales " + DateTime.Now.ToString("yyyyMMdd") + ".log", true, "log");
            }

            ClsXMLFile _ClsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            ruc = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_RUC, "");

            //Parámetros de los nodos del XML: Envio del cliente al proveedor
            Request_Username = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_USERNAME, "");
            Request_Password = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_PASSWORD, "");
            // A missing node falls back to the default passed here; an empty value is turned into
            // PRODUCCION a few lines below.
            EnvironmentURL = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_ENVIRONMENT_URL, "PRUEBAS");
            string log = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_GUARDAR_LOG, "0");
            RutaLog = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_RUTA_LOG, "");

            // An empty guardar_log counts as "0"; any value other than exactly "1" or "0" stops
            // the request.
            log = string.IsNullOrEmpty(log) ? "0" : log;
            if (!log.Equals("1") && !log.Equals("0"))
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");

            // The log folder is created up front so later log writes do not fail on a missing
            // directory.
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
                Directory.CreateDirectory(RutaLog);

            // Logging is on only when a log folder is given and guardar_log is "1"; with "1" but
            // no folder it stays off.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(log)) : false;
            // The connector's static log settings are set here too, so the connector sees the same
            // path and flag as this class.
            BrasaTo.Connector.ruta_log = RutaLog;
            BrasaTo.Connector.guardar_log = GuardarLog;
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? CADENA_PRODUCCION : EnvironmentURL;

            // Checked case-insensitively; anything other than PRODUCCION or PRUEBAS stops the
            // request.
            if ((EnvironmentURL.ToUpper() != CADENA_PRODUCCION) && (EnvironmentURL.ToUpper() != CADENA_PRUEBAS))
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
        }

        /// <summary>
        /// Entry point: under the lock it loads the settings, then dispatches on the upper-cased
        /// Proceso to one handler and returns that handler's response.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            lock (_bloqueoProceso)
            {
                SoapResponse Response = new SoapResponse();
                InicializarParametros(_Request);

                switch (_Request.Proceso.ToUpper())
                {
                    case CARGAR_DOCUMENTO:
                        Response = CargarDocumento(_Request);
                        break;
                    case ANULAR_DOCUMENTO:
                        Response = AnularDocumentos(_Request);
                        break;
                    case ESTADO_DOCUMENTO:
                        Response = EstadoDocumento(_Request);
                        break;
                    case EXISTE_DOCUMENTO:
                        Response = ExisteDocumento(_Request);
                        break;
                    // Any process name without a case here throws, and the message lists the
                    // accepted names for the caller.
                    default:
                        throw new Exception("Debe digitar un proceso valido: [" + CARGAR_DOCUMENTO + "] [" + LISTAR_DOCUMENTOS + "] [" + ESTADO_DOCUMENTO + "] [" + CARGAR_CLIENTE + "] [" + EXISTE_DOCUMENTO + "] " + ANULAR_DOCUMENTO);
                }
                return Response;
            }
        }

        /// <summary>
        /// Sends the request XML through the connector according to document_type; for invoices and
        /// boletas it also downloads the stored signed XML and appends its digest and signature
        /// before the XSLT transform.
        /// </summary>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile _ClsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                string documento_tipo = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_DOCUMENT_TYPE, "");

                // Field separator for the connector is a static setting, defaulting to a pipe when
                // the node is absent.
                BrasaTo.Connector.separador = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_SEPARADOR, "|");
                // Turns off the Expect: 100-continue handshake for HTTP requests in the whole
                // process, so bodies are sent without waiting for an interim reply.
                ServicePointManager.Expect100Continue = false;

                BrasaTo.Connector GDApi = new BrasaTo.Connector();
                // The last argument is true only when the environment is PRODUCCION, in any letter
                // case; PRUEBAS gives false.
                GDApi.setCredenciales(ruc, Request_Username, Request_Password, ((EnvironmentURL.ToUpper().Equals(CADENA_PRODUCCION)) ? (true) : (false)));
                string resultado = string.Empty;
                string tipoDoc = string.Empty;
                switch (documento_tipo.ToUpper())
                {
                    case CADENA_FACTURA:
                        tipoDoc = ENUM_FACTURA;
                        resultado = GDApi.factura_boleta(_Request.Xml_peticion);
                        break;
                    case CADENA_BOLETA:
                        tipoDoc = ENUM_FACTURA;
                        resultado = GDApi.factura_boleta(_Request.Xml_peticion);
                        break;
                    case CADENA_NOTACREDITO:
                        tipoDoc = ENUM_NOTACREDITO;
                        resultado = GDApi.factura_boleta(_Request.Xml_peticion);
                        break;
                    case CADENA_NOTADEBITO:
                        tipoDoc = ENUM_NOTADEBITO;
                        resultado = GDApi.factura_boleta(_Request.Xml_peticion);
                        break;
                    case CADENA_RETENCION:
                        tipoDoc = ENUM_RETENCION;
                        resultado = GDApi.RetencionPercepcion(_Request.Xml_peticion);
                        break;
                    // Remision makes no connector call, so resultado stays empty and only an empty
                    // string is transformed.
                    case CADENA_REMISION:
                        tipoDoc = ENUM_REMISION;
                        break;
                    default:
                        throw new ArgumentException("No se ha definido el tipo de documento");
                }

                // Only FACTURAS and BOLETAS set this label, so credit notes, debit notes and
                // retentions skip the hash lookup.
                if (tipoDoc.Equals(ENUM_FACTURA))
                {
                    var content = _Request.Xml_peticion;
                    string tagFinal = string.Format(PATRON_COMODIN, ENUM_NUMERO_DOCUMENTO);
                    // Takes the first SerieDocumento element from the request; if none matches,
                    // the value is empty and the lookup id below becomes just the type and a
                    // hyphen.
                    string numeroDocumento = Regex.Match(content, tagFinal).Groups[CANTIDAD_MATCHING].Value;

                    numeroDocumento = numeroDocumento.Replace(CADENA_INICIO_NUMERO_DOCUMENTO, "").Replace(CADENA_FINAL_NUMERO_DOCUMENTO, "");

                    string tagTipoDocumento = string.Format(CADENA_BASE_COMODIN, ENUM_TIPO_DOCUMENTO);
                    string tipoDocumento = Regex.Match(content, tagTipoDocumento).Groups[CANTIDAD_MATCHING].Value;

                    tipoDocumento = tipoDocumento.Replace(CADENA_INICIO_TIPO_DOCUMENTO, "").Replace(CADENA_FINAL_TIPO_DOCUMENTO, "");


                    // Lookup id is type, hyphen, number; for example TipoDocumento 01 and
                    // SerieDocumento F001-45 give "01-F001-45".
                    string content_xml = GDApi.descarga_xml(tipoDocumento + AGRUPADOR_CARACTER + numeroDocumento);
                    // The connector's "0" means no stored XML; in that case resultado is
                    // transformed without the Hash and SignatureValue fragment.
                    if (!content_xml.Equals(CODIGO_BASE_NODO_VACIO))
                    {
                        byte[] bytes = Convert.FromBase64String(content_xml);
                        string xmlCarpeta = Encoding.UTF8.GetString(bytes);
                        string _DigestValue = "";
                        string _SignatureValue = "";

                        // Pattern-based extraction instead of XML parsing; an empty decoded text
                        // leaves both values empty, but the fragment is still appended with empty
                        // tags.
                        if (!xmlCarpeta.Equals(CADENA_VACIA))
                        {
                            //DigestValue
                            string tagInicio = string.Format(PATRON_COMODIN, ENUM_DIGEST_VALUE);
                            string _DigestValueHexadecimal = Regex.Match(xmlCarpeta, tagInicio).Groups[0].Value;
                            _DigestValueHexadecimal = _DigestValueHexadecimal.Replace(CADENA_INICIO_DIGEST_VALUE, "").Replace(CADENA_FIN_DIGEST_VALUE, "");

                            _DigestValue = _DigestValueHexadecimal;

                            //SignatureValue
                            string tagInicioSignatureValue = string.Format(PATRON_COMODIN, ENUM_SIGNATURE_VALUE);
                            string _SignatureValueHexadecimal = Regex.Match(xmlCarpeta, tagInicioSignatureValue).Groups[0].Value;
                            _SignatureValueHexadecimal = _SignatureValueHexadecimal.Replace(CADENA_INICIO_SIGNATURE_VALUE, "").Replace(CADENA_FIN_SIGNATURE_VALUE, "");

                            _SignatureValue = _SignatureValueHexadecimal;
                        }
                        resultado += string.Format(CADENA_HASH_SIGNATURE_VALUE, _DigestValue, _SignatureValue);
                    }
                }

                SoapResponse Response = new SoapResponse();
                string _temp = XsltTransformation.TransformarXML(resultado, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                Response.Xml = _temp;
                return Response;
            }
            catch (Exception ex)
            {
                // Rethrows a new exception holding only the message text, so the caller gets the
                // message without the original exception type.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds a status report for one document: optionally saves its PDF, extracts digest and
        /// signature from its XML, and reads the response code from its zipped receipt, unless the
        /// type needs no receipt.
        /// </summary>
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                // Collects notes about empty downloads; it is only written to the log, never to
                // the response.
                string respuesta = "";
                var _DigestValuexml = "";

                ClsXMLFile _ClsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                string documento_tipo = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_DOCUMENT_TYPE_XML_ESTADO, ""); //01=Facturas, 03=Boleta, 07=Nota Crédito, 08=Nota Débito, 20=Retenciones
                string documento_id = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_DOCUMENT_ID, "");
                string ruta_Pdf = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_RUTA_PDF, "");
                string guardar_Pdf = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_GUARDAR_PDF, "");

                // Series letter taken before the id is prefixed; an empty document_id makes
                // Substring throw, which ends the request in the catch below.
                string serieDoc = documento_id.Substring(0, 1);
                // Example: documento_tipo "01" and documento_id "F001-123" give serieDoc "F" and
                // the connector id "01-F001-123", used for every download and the PDF file name.
                documento_id = string.Format(CADENA_RESULTADO_CONCATENAR, documento_tipo, documento_id);
                ServicePointManager.Expect100Continue = false;

                BrasaTo.Connector GDApi = new BrasaTo.Connector();
                GDApi.setCredenciales(ruc, Request_Username, Request_Password, ((EnvironmentURL.ToUpper().Equals(CADENA_PRODUCCION)) ? (true) : (false)));

                // The PDF is downloaded and saved only when guardar_Pdf is exactly "1"; ObtenerPDF
                // swallows its own failures so the status query continues.
                if (guardar_Pdf.Equals(CODIGO_EXISTE_NODO))
                {
                    var response_PDF_ = GDApi.descarga_pdf(documento_id);
                    respuesta = response_PDF_.Trim().Equals(CADENA_VACIA) ? string.Format(CADENA_ERROR_DATA_VACIA_PDF, response_PDF_) : CADENA_VACIA;
                    ObtenerPDF(ruta_Pdf, documento_id, response_PDF_);
                }

                var response_XML = GDApi.descarga_xml(documento_id);
                respuesta += response_XML.Trim().Equals(CADENA_VACIA) ? string.Format(CADENA_ERROR_DATA_VACIA_XML, response_XML) : CADENA_VACIA;


                // When the connector returns "0", that "0" is passed unchanged after the error
                // block; otherwise response_XML is replaced by the Hash and SignatureValue
                // fragment.
                if (!response_XML.Equals(CODIGO_BASE_NODO_VACIO))
                {
                    byte[] bytes = Convert.FromBase64String(response_XML);
                    string xmlCarpeta = Encoding.UTF8.GetString(bytes);
                    string _DigestValue = "";
                    string _SignatureValue = "";

                    if (!xmlCarpeta.Equals(""))
                    {
                        _DigestValuexml = string.Format(CADENA_BASE_COMODIN, ENUM_DIGEST_VALUE);
                        string _SignaturevalueValue = Regex.Match(xmlCarpeta, _DigestValuexml).Groups[0].Value;
                        _SignaturevalueValue = _SignaturevalueValue.Replace(CADENA_INICIO_DIGEST_VALUE, CADENA_VACIA).Replace(CADENA_FIN_DIGEST_VALUE, CADENA_VACIA);

                        _DigestValue = _SignaturevalueValue;

                        //SignatureValue
                        string tagInicioSignatureValue = string.Format(CADENA_BASE_COMODIN, ENUM_SIGNATURE_VALUE);
                        string _SignatureValueHexadecimal = Regex.Match(xmlCarpeta, tagInicioSignatureValue).Groups[0].Value;
                        _SignatureValueHexadecimal = _SignatureValueHexadecimal.Replace(CADENA_INICIO_SIGNATURE_VALUE, "").Replace(CADENA_FIN_SIGNATURE_VALUE, "");

                        _SignatureValue = _SignatureValueHexadecimal;
                    }
                    response_XML = string.Format(CADENA_HASH_SIGNATURE_VALUE, _DigestValue, _SignatureValue);
                }

                string codigo_error_informado = CADENA_VACIA;
                // Type 03 and B-series notes get a fixed message without any receipt download;
                // every other type asks for the receipt.
                if (documento_tipo.Equals(CODIGO_TIPO_DOCUMENTO_FACTURA_BOLETA))  //Facturación Boletas
                    codigo_error_informado = string.Format(CADENA_ERROR_MENSAJE, CODIGO_ERROR_EXISTE_ERROR, CODIGO_ERROR_217, CADENA_DESCRIPCION_217);
                else if ((documento_tipo.Equals(CODIGO_TIPO_DOCUMENTO_NOTACREDITO) || documento_tipo.Equals(CODIGO_TIPO_DOCUMENTO_NOTADEBITO)) && serieDoc.ToUpper().Equals(CADENA_LETRA_B))//Notas de Boletas
                    codigo_error_informado = string.Format(CADENA_ERROR_MENSAJE, CODIGO_ERROR_EXISTE_ERROR, CODIGO_ERROR_217, CADENA_DESCRIPCION_NOTA_BOLETA);
                else
                {
                    //CDR
                    string response_CDR = GDApi.descarga_cdr(documento_id);
                    respuesta += response_CDR.Trim().Equals(CADENA_VACIA) ? string.Format(CADENA_ERROR_DATA_VACIA_CDR, response_CDR) : CADENA_VACIA;

                    if (!response_CDR.Equals(CODIGO_BASE_NODO_VACIO))
                    {
                        byte[] bytes = Convert.FromBase64String(response_CDR);

                        // The receipt arrives as base64 of a zip archive; UnZip is given the bytes
                        // and the document id and returns the XML text, an empty string leaving
                        // the defaults below in place.
                        string xmlDescompresion = TellaVo._Code.Peru.LanleRel_Peru.Helper_General.UnZip(bytes, documento_id);
                        // Defaults used when the unzipped text is empty: code "1" with a generic
                        // description.
                        string responseCode = "1";
                        string description = DESCRIPCION_ERROR_INTERNO_SUNAT;

                        if (!xmlDescompresion.Equals(CADENA_VACIA))
                        {
                            // Stripping the ar, cac, cbc, ext and ds prefixes lets the plain node
                            // paths resolve; the root tag is replaced only when it matches this
                            // exact string, attribute order included.
                            xmlDescompresion = xmlDescompresion.Replace("<ar:", "<");
                            xmlDescompresion = xmlDescompresion.Replace("</ar:", "</");
                            xmlDescompresion = xmlDescompresion.Replace("<cac:", "<");
                            xmlDescompresion = xmlDescompresion.Replace("<cac:", "<");
                            xmlDescompresion = xmlDescompresion.Replace("</cac:", "</");
                            xmlDescompresion = xmlDescompresion.Replace("<cbc:", "<");
                            xmlDescompresion = xmlDescompresion.Replace("</cbc:", "</");
                            xmlDescompresion = xmlDescompresion.Replace("<ext:", "<").Replace("</ext:", "</");
                            xmlDescompresion = xmlDescompresion.Replace("<ds:", "<").Replace("</ds:", "</");

                            string _aux = "<ApplicationResponse xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\">";
                            xmlDescompresion = xmlDescompresion.Replace(_aux, "<ApplicationResponse>");
                            ClsXMLFile XmlFileCDR = new ClsXMLFile(xmlDescompresion);
                            responseCode = XmlFileCDR.GetValueNodo(CADENA_NODO_RESPONSE_CODE, "");
                            description = XmlFileCDR.GetValueNodo(CADENA_NODO_DESCRIPTION, "");
                        }

                        try
                        {

                            // A code from 100 to 4112 inclusive gets the ErrorSunat application
                            // setting, the document id and the technical description; for example
                            // "150" takes this branch with ExisteError 1, while "0" takes the else
                            // branch with ExisteError 0.
                            if(Convert.ToDecimal(responseCode)>=100 && Convert.ToDecimal(responseCode) <= 4112)
                            {
                                codigo_error_informado = string.Format(CADENA_ERROR_MENSAJE, responseCode.Equals(CODIGO_ZERO) ? CODIGO_ERROR_EXISTE_ERROR_FALSO : CODIGO_ERROR_EXISTE_ERROR_VERDADERO, responseCode, System.Configuration.ConfigurationManager.AppSettings["ErrorSunat"] + ", \r\n Documento:" + documento_id + ".\r\nInformación Técnica: " + description);
                            }
                            else
                            {
                                codigo_error_informado = string.Format(CADENA_ERROR_MENSAJE, responseCode.Equals(CODIGO_ZERO) ? CODIGO_ERROR_EXISTE_ERROR_FALSO : CODIGO_ERROR_EXISTE_ERROR_VERDADERO, responseCode, description);

                            }
                        }
                        catch (Exception)
                        {
                            // A code that is not a decimal number, such as an empty node value,
                            // makes Convert.ToDecimal throw and lands here, giving the same plain
                            // message as the else branch.
                            codigo_error_informado = string.Format(CADENA_ERROR_MENSAJE, responseCode.Equals(CODIGO_ZERO) ? CODIGO_ERROR_EXISTE_ERROR_FALSO : CODIGO_ERROR_EXISTE_ERROR_VERDADERO, responseCode, description);

                        }
                    }
                    else
                    {
                        // A "0" receipt yields error code 0000 naming the document, and also
                        // points to the PDF folder when PDFs were saved.
                        string lugarPDF = (guardar_Pdf.Equals(CODIGO_EXISTE_NODO)) ? string.Format(CADENA_ERROR_INFO_PDF, ruta_Pdf) : ".";
                        codigo_error_informado = string.Format(CADENA_ERROR_MENSAJE, CODIGO_ERROR_EXISTE_ERROR_VERDADERO, CODIGO_ERROR_0000, CADENA_ERROR_0000 + documento_id + CADENA_ERROR_0000_2 + lugarPDF);
                    }
                }
                // The empty-download notes are logged to a file named by the series letter plus
                // "Estado", and only when logging is on and there is something to record.
                if (GuardarLog)
                {
                    if (!respuesta.Trim().Equals(""))
                    {
                        Log.CreateLog(RutaLog, respuesta, true, serieDoc + CADENA_ARCHIVO_ESTADO, true, "log");
                    }
                }

                SoapResponse Response = new SoapResponse();

                // Transform input is the error block followed by either the hash fragment or the
                // connector's raw "0".
                string _temp = XsltTransformation.TransformarXML(codigo_error_informado.ToString() + response_XML, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                Response.Xml = _temp;

                return Response;
            }
            catch (Exception ex)
            {
                // Failures are logged, when logging is on, before being rethrown with only their
                // message.
                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, ex.Message, false, "", true, "log");
                }
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Asks the connector whether a document exists, using the same type-hyphen-id key as the
        /// status query, and transforms the result's ToString text.
        /// </summary>
        private static SoapResponse ExisteDocumento(SoapRequest _Request)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Loading into XmlDocument makes malformed parameter XML fail here with an
                // XmlException, before any connector call.
                xmlDoc.LoadXml(_Request.Xml_parametros_adicionales);

                ClsXMLFile _ClsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                string documento_tipo = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_DOCUMENT_TYPE_XML_ESTADO, ""); //01=Facturas, 03=Boleta, 07=Nota Crédito, 08=Nota Débito, 20=Retenciones
                string documento_id = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_DOCUMENT_ID, "");

                // An empty document_id makes Substring throw, so the existence check requires a
                // non-empty id.
                string serieDoc = documento_id.Substring(0, 1);
                documento_id = string.Format(CADENA_RESULTADO_CONCATENAR, documento_tipo, documento_id);
                ServicePointManager.Expect100Continue = false;

                BrasaTo.Connector GDApi = new BrasaTo.Connector();
                GDApi.setCredenciales(ruc, Request_Username, Request_Password, ((EnvironmentURL.ToUpper().Equals(CADENA_PRODUCCION)) ? (true) : (false)));

                var result = GDApi.Exists_Document(documento_id);

                SoapResponse Response = new SoapResponse();
                string _temp = XsltTransformation.TransformarXML(result.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                Response.Xml = _temp;
                return Response;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sends a voiding request for document_id as given, with no type prefix, and transforms
        /// the connector's text result.
        /// </summary>
        private static SoapResponse AnularDocumentos(SoapRequest _Request)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(_Request.Xml_parametros_adicionales);

                ClsXMLFile _ClsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                string idRegistro = _ClsXMLFile.GetValueNodo(CADENA_PARAMETROS_ADI_DOCUMENT_ID, "");

                ServicePointManager.Expect100Continue = false;

                BrasaTo.Connector GDApi = new BrasaTo.Connector();
                GDApi.setCredenciales(ruc, Request_Username, Request_Password, ((EnvironmentURL.ToUpper().Equals(CADENA_PRODUCCION)) ? (true) : (false)));

                // Reads the connector's static log settings, which InicializarParametros set to
                // the same values as RutaLog and GuardarLog.
                if (BrasaTo.Connector.guardar_log)
                {
                    string Registro = "Metodo: ComunicacionBaja \r\nRuc: " + ruc + "User: " + Request_Username + "Documento: " + idRegistro;
                    // Log file name is the first 13 characters of the id, or the whole id when
                    // shorter; an empty id yields an empty name.
                    Log.CreateLog(BrasaTo.Connector.ruta_log, Registro, true, idRegistro.Substring(0, Math.Min(13, idRegistro.Length)), true, "log");
                }

                var result = GDApi.comunicacion_baja(idRegistro);

                SoapResponse Response = new SoapResponse();

                string _temp = XsltTransformation.TransformarXML(result, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                Response.Xml = _temp;

                return Response;
            }
            catch (Exception ex)
            {
                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, ex.Message, false, "", true, "log");
                }
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Decodes bytes as UTF-8 text.
        /// </summary>
        public static string Bytetostring(byte[] contenido)
        {
            return Encoding.UTF8.GetString(contenido);
        }

        /// <summary>
        /// Decodes the base64 PDF and writes it as nombreFactura.pdf inside ruta_Pdf, for example
        /// "01-F001-123.pdf"; the folder is created first if missing.
        /// </summary>
        private static void ObtenerPDF(String ruta_Pdf, string nombreFactura, string archivo)
        {
            /////Obtenemos el archivo base64//////  
            string filePdf = archivo;

            try
            {
                if (!System.IO.Directory.Exists(ruta_Pdf))
                {
                    System.IO.Directory.CreateDirectory(ruta_Pdf);
                }

                byte[] contenidoArchivoPdf = Convert.FromBase64String(filePdf);
                // FileMode.Create overwrites an earlier PDF with the same name; the path goes
                // through RutaDentroDeCarpeta so the file stays inside the folder.
                using (FileStream stream = new FileStream(RutaDentroDeCarpeta(ruta_Pdf, nombreFactura + ".pdf"), FileMode.Create, FileAccess.Write))
                {
                    stream.Write(contenidoArchivoPdf, 0, contenidoArchivoPdf.Length);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Writes the decoded XML as nombreFactura.xml in ruta_XML and returns its UTF-8 text, or
        /// an empty string on any failure; unlike ObtenerPDF it does not create the folder, so a
        /// missing folder also gives an empty string.
        /// </summary>
        private static string ObtenerXML(String ruta_XML, string nombreFactura, string xml_base64)
        {
            try
            {
                byte[] contenidoxml = Convert.FromBase64String(xml_base64);
                using (FileStream stream = new FileStream(RutaDentroDeCarpeta(ruta_XML, nombreFactura + ".xml"), FileMode.Create, FileAccess.Write))
                {
                    stream.Write(contenidoxml, 0, contenidoxml.Length);
                }
                string strXML = Encoding.UTF8.GetString(contenidoxml);
                return strXML;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Resolves the file path and requires it to lie strictly inside the folder;
        /// Path.GetFullPath collapses segments such as "..", so the check applies to the final
        /// location.
        /// </summary>
        private static string RutaDentroDeCarpeta(string carpeta, string nombreArchivo)
        {
            string carpetaCompleta = Path.GetFullPath(carpeta + "\\");
            string rutaCompleta = Path.GetFullPath(carpeta + "\\" + nombreArchivo);
            // Prefix check is case-insensitive; for example folder "C:\pdf" with name "..\x.pdf"
            // resolves to "C:\x.pdf", which fails, and an empty name resolves to the folder
            // itself, which fails the length test.
            if (rutaCompleta.Length <= carpetaCompleta.Length || !rutaCompleta.StartsWith(carpetaCompleta, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("El nombre del archivo no es válido: " + nombreArchivo);
            return rutaCompleta;
        }
    }
}
