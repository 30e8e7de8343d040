/*
 * Serves the 2.1 LanleRel flow by turning a SoapRequest into a SoapResponse. Procesar takes a
 * class-wide lock, loads credentials and the endpoint into the shared static
 * LanleRel_Peru21.Request through InicializarParametros, and then dispatches on the upper-cased
 * Proceso to sending, status or voiding. Sending calls Emision. On success, or on a listed set of
 * error codes, it hands off to EstadoDocumento, so the caller receives the status reply.
 * EstadoDocumento queries the status, downloads the signed XML to pull its digest and signature
 * values, and for non-boleta types downloads and unzips the CDR to read its response code. Each
 * returned reply is a small XML fragment, mostly built by GetFormatMensaje, passed through the
 * Responses XSLT.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using TellaVo.Clases;


namespace TellaVo
{
    /// <summary>
    /// Handles the 2.1 flow of the LanleRel Peru provider: it sends documents, queries their status
    /// and voids them. Every reply is passed through the "Responses" XSLT of the request's
    /// Facturador.
    /// </summary>
    public class LanleRel21
    {

        /// <summary>
        /// Success code for the provider calls. Each check against it, or against the literal "0",
        /// decides between the OK branch and the error branch.
        /// </summary>
        const string VALIDO = "0";

        #region "Procesos" *********************************************************************************


        private const string PDF = "PDF";
        private const string XML = "XML";
        private const string CDR = "CDR";

        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        private const string EXISTE_DOCUMENTO = "EXISTE_DOCUMENTO";
        private const string ANULAR_DOCUMENTO = "ANULAR_DOCUMENTO";

        /// <summary>
        /// XPath of the environment setting. InicializarParametros reads it twice: once to validate
        /// it and once to pick the endpoint key.
        /// </summary>
        private const string NODO_ENVIRONMENT_URL = "parametros_adicionales/environment_url";
        private const string ENVIRONMENT_URL_DEFAULT = "PRUEBAS";
        private const string PRODUCCION = "PRODUCCION";

        /// <summary>
        /// File name handed to Tools_DiccionarioErrores.FomatoError by GetFormatMensaje whenever a
        /// code is not VALIDO.
        /// </summary>
        private const string DICCIONARIOERRORES = "Diccionario LanleRel Peru.xml";

        #endregion *****************************************************************************************

        /// <summary>
        /// Set by InicializarParametros on every call. Because it is static, it is shared across
        /// calls, which is one reason Procesar runs under _bloqueoProceso.
        /// </summary>
        static string EnvironmentURL;

        /// <summary>
        /// Lock object for Procesar. It makes one request's parameter loading and provider calls
        /// finish before another request can overwrite the static LanleRel_Peru21.Request settings.
        /// </summary>
        private static readonly object _bloqueoProceso = new object();


        /// <summary>
        /// Reads the settings from Xml_parametros_adicionales and copies them onto the static
        /// LanleRel_Peru21.Request, which holds them until the next call. "paso" tracks the current
        /// step so a failure can say where it happened.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            string user_ruc = "";
            string username = "";
            string password = "";
            string RutaLog = "";
            bool GuardarLog = false;

            // Updated before each step, so the wrapped exception at the end names the step that
            // failed.
            string paso = "";

            try
            {

                paso = "Cargando parametros adicionales";
                ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                paso = "Cargando parametros adicionales - ruc";
                user_ruc = xml.GetValueNodo("parametros_adicionales/ruc", "");
                paso = "Cargando parametros adicionales - user";
                username = xml.GetValueNodo("parametros_adicionales/username", "");
                paso = "Cargando parametros adicionales - password";
                password = xml.GetValueNodo("parametros_adicionales/password", "");

                paso = "Cargando parametros adicionales - ambiente";
                EnvironmentURL = xml.GetValueNodo(NODO_ENVIRONMENT_URL, ENVIRONMENT_URL_DEFAULT);

                paso = "Cargando parametros adicionales - guardando log";
                string _guardarLog = xml.GetValueNodo("parametros_adicionales/guardar_log", "0");
                paso = "Cargando parametros adicionales - ruta log";
                RutaLog = xml.GetValueNodo("parametros_adicionales/ruta_log", "");
                paso = "Cargando parametros adicionales - separador";
                string separador = xml.GetValueNodo("parametros_adicionales/separador", "|");

                // An empty guardar_log counts as "0". Any value other than "1" or "0", such as
                // "true", is rejected.
                _guardarLog = string.IsNullOrEmpty(_guardarLog) ? "0" : _guardarLog;
                //guardar log
                if (_guardarLog.Equals("1") == false && _guardarLog.Equals("0") == false)
                {
                    throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
                }

                //creando carpeta log
                if (string.IsNullOrEmpty(RutaLog) == false)
                {
                    // A non-empty ruta_log folder is created when missing, whether or not
                    // guardar_log is "1".
                    if (Directory.Exists(RutaLog) == false)
                    {
                        Directory.CreateDirectory(RutaLog);
                    }
                }
                // Logging is on only when a log path is given and guardar_log is "1": "1" passes
                // through ToInt32 to 1 and through ToBoolean to true. With an empty path the flag
                // stays false.
                GuardarLog = string.IsNullOrEmpty(RutaLog) == false ? System.Convert.ToBoolean(System.Convert.ToInt32(_guardarLog)) : false;
                //environment url
                EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? PRODUCCION : EnvironmentURL;
                // An empty environment_url has just been replaced by PRODUCCION. The check ignores
                // case, so "pruebas" passes and "QA" throws. The exception type does not reach the
                // caller, because the catch below rewraps it.
                if (EnvironmentURL.ToUpper() != PRODUCCION && EnvironmentURL.ToUpper() != ENVIRONMENT_URL_DEFAULT)
                {
                    throw new System.IO.FileNotFoundException("La variable 'environment_url' solo acepta los valores " + PRODUCCION + " ó " + ENVIRONMENT_URL_DEFAULT + ".");
                }

                paso = "Cargando parametros adicionales - tipo de ambiente";
                // The endpoint key comes from the node value read again here. Only a value equal
                // to PRODUCCION (any case) picks "LanleRel21_Prod"; every other value picks
                // "LanleRel21_Test".
                string _wsdlFeService = xml.GetValueNodo(NODO_ENVIRONMENT_URL, ENVIRONMENT_URL_DEFAULT);
                paso = "Cargando parametros adicionales - url ambiente";
                string _UrlLanleRel = _wsdlFeService.ToUpper().Equals(PRODUCCION) == true ? "LanleRel21_Prod" : "LanleRel21_Test";
                paso = "Cargando parametros adicionales - url ambiente-web config";
                // The endpoint URL comes from appSettings under the chosen key. This and the
                // following assignments go to the shared static Request object, which the later
                // provider calls read.
                TellaVo._Code.Peru.LanleRel_Peru21.Request.UrlServiceWeb = System.Configuration.ConfigurationManager.AppSettings[_UrlLanleRel];
                paso = "Cargando parametros adicionales - parametros generales";
                _Code.Peru.LanleRel_Peru21.Request.Ruc = user_ruc;
                paso = "Cargando parametros adicionales - parametros generales: user";
                _Code.Peru.LanleRel_Peru21.Request.Username = username;
                paso = "Cargando parametros adicionales - parametros generales: pass";
                _Code.Peru.LanleRel_Peru21.Request.Password = password;
                paso = "Cargando parametros adicionales - parametros generales: guardar log";
                _Code.Peru.LanleRel_Peru21.Request.GuardarLog = GuardarLog;
                paso = "Cargando parametros adicionales - parametros generales: ruta log";
                _Code.Peru.LanleRel_Peru21.Request.RutaLog = RutaLog;
                paso = "Cargando parametros adicionales - parametros generales: separador";
                _Code.Peru.LanleRel_Peru21.Request.Separador = separador;

                paso = "Cargando parametros adicionales - Validacion de Acceso";
                // The credentials are checked with the provider before any process runs; a false
                // result aborts the request.
                if (!_Code.Peru.LanleRel_Peru21.Request.ValidaAcceso())
                {
                    throw new Exception("Usuario o Password errados.");
                }

            }
            catch (Exception ex)
            {
                // Every failure in this method, including the FileNotFoundException above,
                // surfaces as an ArgumentException whose message ends with the current step. For
                // example: "Usuario o Password errados. - Inciando parametros:Cargando parametros
                // adicionales - Validacion de Acceso".
                throw new ArgumentException(ex.Message + " - Inciando parametros:" + paso);
            }
        }


        /// <summary>
        /// Parameters are loaded first because each handler uses the static Request they fill. Any
        /// exception is rewrapped as an ArgumentException whose message ends with " - Proceso: "
        /// and the upper-cased process name.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            string proceso = "";

            SoapResponse res = new SoapResponse();

            // The whole request, from parameter loading to the transformed reply, runs inside the
            // lock, so concurrent calls are handled one at a time.
            lock (_bloqueoProceso)
            {
            try
            {
                //Cargando parametros
                proceso = _Request.Proceso.ToUpper();
                // proceso is captured before this call, so a parameter failure still reports which
                // process was requested.
                InicializarParametros(_Request);

                // Only ENVIAR_DOCUMENTO, ANULAR_DOCUMENTO and ESTADO_DOCUMENTO are handled. Any
                // other value, including an empty one, throws.
                switch (_Request.Proceso.ToUpper())
                {
                    case CARGAR_DOCUMENTO:
                        res = CargarDocumento(_Request); break;
                    case ANULAR_DOCUMENTO:
                        res = AnularDocumentos(_Request); break;
                    case ESTADO_DOCUMENTO:
                        string cod = "";
                        // The status code returned through cod is not used here; only the response
                        // is.
                        res = EstadoDocumento(_Request, out cod); break;
                    default:
                        throw new Exception("Debe digitar un proceso valido: [" + CARGAR_DOCUMENTO + "] [" + LISTAR_DOCUMENTOS
                            + "] [" + ESTADO_DOCUMENTO + "] [" + CARGAR_CLIENTE + "] [" + EXISTE_DOCUMENTO + "] " + ANULAR_DOCUMENTO
                            );
                }

                return res;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message + " - Proceso: " + proceso);
            }
            }
        }

        /// <summary>
        /// Sends the request XML according to the document type. FACTURAS, NOTACREDITO, NOTADEBITO,
        /// REMISION and RESUMEN go through Emision. RETENCION uses RetencionPercepcion, and its
        /// text is transformed directly. An unknown or empty type transforms an empty result.
        /// </summary>
        static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            string codigo = "";
            string mensaje = "";
            string cdr = "";
            string xml_generado = "";
            string evento = "";

            SoapResponse res = new SoapResponse();

            try
            {
                ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                // Read from parametros_adicionales/documment_type, not from the filtros node that
                // EstadoDocumento and AnularDocumentos read.
                string factura_retencion = xml.GetValueNodo("parametros_adicionales/documment_type", "");
                string resultado = "";
                bool emitir = false;

                // Matching ignores case because of ToUpper, while the original string is what gets
                // passed on to Emision.
                switch (factura_retencion.ToUpper())
                {
                    case "FACTURAS":
                        emitir = true;
                        break;

                    case "NOTACREDITO":
                        emitir = true;
                        break;

                    case "NOTADEBITO":
                        emitir = true;
                        break;

                    case "REMISION":
                        emitir = true;
                        break;

                    case "RESUMEN":
                        emitir = true;
                        break;

                    case "RETENCION":
                        resultado = _Code.Peru.LanleRel_Peru21.Request.RetencionPercepcion(_Request);
                        break;
                }


                if (emitir)
                {
                    string xml_peticion = _Request.Xml_peticion;
                    // codigo, mensaje, cdr and xml_generado come back from the provider.
                    // xml_generado is carried into every later message inside a CDATA section.
                    _Code.Peru.LanleRel_Peru21.Request.Emision(factura_retencion, xml_peticion, out codigo, out mensaje, out cdr, out xml_generado);
                    resultado = mensaje;

                    Log.CreateLog("Emision " + codigo, false, "", true, "log");

                    if (codigo.Equals(VALIDO))
                    {
                        // On success, the cdr value returned by Emision is passed as the document
                        // key for the XML download. The same variables are then overwritten with
                        // the download's outcome, and cdr holds the base64 content.
                        _Code.Peru.LanleRel_Peru21.Request.DescargarDocumento(cdr, XML, out codigo, out mensaje, out cdr);
                        string stringzip = cdr;

                        if (codigo.Equals(VALIDO))
                        {
                            resultado = GetFormatMensaje("0", codigo, mensaje, xml_generado, "", "");

                            Log.CreateLog("Emision 0", false, "", true, "log");
                            Log.CreateLog("Emision " + resultado, false, "", true, "log");

                            //hash_signature
                            byte[] _bEncode = System.Convert.FromBase64String(stringzip);
                            // The downloaded content is base64 text; decoding it and reading it as
                            // UTF-8 gives the signed XML. Invalid base64 throws and ends in the
                            // catch below.
                            string _stringContenido = System.Text.Encoding.UTF8.GetString(_bEncode);
                            string _hashDigest = "";
                            string _hashSignature = "";
                            if (_stringContenido.Equals("") == false)
                            {
                                evento = string.Format("<{0}>(.*?)</{0}>", "DigestValue");
                                // Groups[0] is the whole first match, tags included, so the tags
                                // are stripped next. For "<DigestValue>abc</DigestValue>" this
                                // yields "abc"; no match yields an empty string.
                                string _DigestValue = System.Text.RegularExpressions.Regex.Match(_stringContenido, evento).Groups[0].Value;
                                _DigestValue = _DigestValue.Replace("<DigestValue>", "").Replace("</DigestValue>", "");
                                _hashDigest = _DigestValue;

                                evento = string.Format("<{0}>(.*?)</{0}>", "SignatureValue");
                                string _SignatureValue = System.Text.RegularExpressions.Regex.Match(_stringContenido, evento).Groups[0].Value;
                                _SignatureValue = _SignatureValue.Replace("<SignatureValue>", "").Replace("</SignatureValue>", "");
                                _hashSignature = _SignatureValue;
                            }
                            resultado += "<Hash>" + _hashDigest + "</Hash><SignatureValue>" + _hashSignature + "</SignatureValue>";

                            // After a successful emission, the reply sent back is the status
                            // query's response. That query rebuilds the hash and signature from a
                            // fresh download, and xml_generado is passed so it appears in that
                            // reply.
                            res = EstadoDocumento(_Request, out codigo, xml_generado);

                            Log.CreateLog("estado " + res.Xml, false, "", true, "log");

                            return res;
                        }
                        else
                        {
                            resultado = "<ExisteError>1</ExisteError>\r\n" +
                                "<CodigoError>" + codigo + "</CodigoError>\r\n" +
                                "<Descripcion>" + mensaje + "</Descripcion>\r\n" +
                                "<xml_generado><![CDATA[" + xml_generado + "]]></xml_generado>";
                        }
                    }
                    else
                    {
                        // For these listed emission codes, the flow queries the document's status
                        // instead of reporting the emission error. Any other code becomes an error
                        // fragment with ExisteError 1.
                        if (
                            codigo.Equals("202") || codigo.Equals("99") ||
                            codigo.Equals("207") || codigo.Equals("226") ||
                            codigo.Equals("240")
                            )
                        {
                            res = EstadoDocumento(_Request, out codigo, xml_generado);

                            Log.CreateLog("estado si no existe" + res.Xml, false, "", true, "log");

                            return res;
                        }
                        else
                        {
                            resultado = GetFormatMensaje("1", codigo, mensaje, xml_generado, "", "");
                        }
                    }

                }

                //defecto: finalizar
                string sTransformacion = XsltTransformation.TransformarXML(resultado, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                // At this point resultado is the RETENCION text, an error fragment, or an empty
                // string for an unknown type; it goes back as the Responses XSLT output.
                res.Xml = sTransformacion;
                return res;
            }
            catch (Exception ex)
            {
                // Only the message is kept. Callers receive a plain Exception, which Procesar
                // wraps again with the process name.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the document and downloads its signed XML to get the hash and signature. For
        /// non-boleta types it also downloads the CDR to read the response code. codigo is left
        /// with the last provider code received. The XSLT input is the message fragment followed by
        /// _stringzip.
        /// </summary>
        static SoapResponse EstadoDocumento(SoapRequest _Request, out string codigo, string xml_generado = "")
        {
            string mensaje = "";
            string _stringzip = "";
            string resultado = "";
            try
            {
                string resultado_adicional = "";
                string evento = "";
                ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                string documment_type = xml.GetValueNodo("parametros_adicionales/filtros/documment_type", "");
                string documment_id = xml.GetValueNodo("parametros_adicionales/filtros/documment_id", "");
                // When the filter has no type, type and number are read instead from
                // Factura/Comprobante in the request XML.
                if (string.IsNullOrEmpty(documment_type))
                {
                    ClsXMLFile comprobante = new ClsXMLFile(_Request.Xml_peticion);
                    documment_type = comprobante.GetValueNodo("Factura/Comprobante/TipoDoc", "");
                    documment_id = comprobante.GetValueNodo("Factura/Comprobante/Numeracion", "");
                }
                string ruta_Pdf = xml.GetValueNodo("parametros_adicionales/ruta_Pdf", "");
                string guardar_Pdf = xml.GetValueNodo("parametros_adicionales/guardar_Pdf", "");
                
                // Only the number is required here. The check also guards the Substring below,
                // which would throw on an empty string.
                if ((documment_id.Equals(string.Empty)))
                {
                    throw new ArgumentNullException("El nodo [parametros_adicionales/filtros/documment_type] y [parametros_adicionales/filtros/documment_id] Es requerido.");
                }

                // The first character of the number is kept as the series letter; for example,
                // "B001-5" gives "B".
                string documment_serie = documment_id.Substring(0, 1);
                // The provider key joins type and number: type "01" and number "F001-123" give
                // "01-F001-123".
                documment_id = string.Format("{0}-{1}", documment_type, documment_id);

                _Code.Peru.LanleRel_Peru21.Request.EstadoDocumento(documment_id, out codigo, out mensaje);
                // A status code of "0" leads to the XML download. Anything else returns an error
                // fragment with empty Hash and SignatureValue elements.
                if (codigo.Equals("0"))
                {
                    _Code.Peru.LanleRel_Peru21.Request.DescargarDocumento(documment_id, XML, out codigo, out mensaje, out _stringzip);
                    resultado_adicional += _stringzip.Trim().Equals(string.Empty) ? string.Empty : string.Format("\r\n\r\nResultado del XML:", _stringzip);

                    if (codigo.Equals("0"))
                    {
                        //hash_signature
                        byte[] _bEncode = System.Convert.FromBase64String(_stringzip);
                        string _stringContenido = System.Text.Encoding.UTF8.GetString(_bEncode);
                        string _hashDigest = "";
                        string _hashSignature = "";
                        // Same extraction as in CargarDocumento: the first DigestValue and
                        // SignatureValue elements of the decoded XML, with their tags removed.
                        if (_stringContenido.Equals("") == false)
                        {
                            evento = string.Format("<{0}>(.*?)</{0}>", "DigestValue");
                            string _DigestValue = System.Text.RegularExpressions.Regex.Match(_stringContenido, evento).Groups[0].Value;
                            _DigestValue = _DigestValue.Replace("<DigestValue>", "").Replace("</DigestValue>", "");
                            _hashDigest = _DigestValue;

                            evento = string.Format("<{0}>(.*?)</{0}>", "SignatureValue");
                            string _SignatureValue = System.Text.RegularExpressions.Regex.Match(_stringContenido, evento).Groups[0].Value;
                            _SignatureValue = _SignatureValue.Replace("<SignatureValue>", "").Replace("</SignatureValue>", "");
                            _hashSignature = _SignatureValue;
                        }
                        // _stringzip is replaced by the two extracted values, which are appended
                        // after resultado when the reply is transformed.
                        _stringzip = string.Format("<Hash>{0}</Hash><SignatureValue>{1}</SignatureValue>", _hashDigest, _hashSignature);

                        // Type "03" stops here with a fixed success fragment and no CDR download.
                        // Types "07" and "08" do the same only when the series letter is B, in
                        // either case.
                        if (documment_type.Equals("03"))
                        {
                            resultado = "<ExisteError>0</ExisteError>\r\n" +
                                "<CodigoError>0</CodigoError>\r\n" +
                                "<Descripcion>Documento tipo factura boleta, no enviado a SUNAT</Descripcion>";
                        }
                        else if ((documment_type.Equals("07") || documment_type.Equals("08")) && documment_serie.ToUpper().Equals("B"))
                        {
                            resultado = "<ExisteError>0</ExisteError>\r\n" +
                                "<CodigoError>0</CodigoError>\r\n" +
                                "<Descripcion>Documento tipo Nota boleta, no enviado a SUNAT</Descripcion>";
                        }
                        else
                        {
                            // For every other type the CDR is downloaded. resultado first holds
                            // its base64 zip and is later replaced by the message fragment.
                            _Code.Peru.LanleRel_Peru21.Request.DescargarDocumento(documment_id, CDR, out codigo, out mensaje, out resultado);
                            resultado_adicional += resultado.Trim().Equals(string.Empty) ? string.Empty : string.Format("\r\n\r\nResultado del CDR:", resultado);
                            if (codigo.Equals(VALIDO))
                            {
                                byte[] abytes = System.Convert.FromBase64String(resultado);
                                // The zip bytes are unpacked using the document key. An empty
                                // result keeps code "1" and the "No se obtiene respuesta"
                                // description.
                                string resData = _Code.Peru.LanleRel_Peru.Helper_General.UnZip(abytes, documment_id);
                                string Response_Code = "1";
                                string Response_Description = "No se obtiene respuesta del documento.";
                                if (resData.Equals("") == false)
                                {

                                    //Ajustando prefijos
                                    resData = resData.Replace("<ar:", "<");
                                    resData = resData.Replace("</ar:", "</");
                                    resData = resData.Replace("<cac:", "<");
                                    resData = resData.Replace("<cac:", "<");
                                    resData = resData.Replace("</cac:", "</");
                                    resData = resData.Replace("<cbc:", "<");
                                    resData = resData.Replace("</cbc:", "</");
                                    resData = resData.Replace("<ext:", "<").Replace("</ext:", "</");
                                    resData = resData.Replace("<ds:", "<").Replace("</ds:", "</");
                                    // After the prefixes are removed, the ApplicationResponse
                                    // start tag is reduced to a bare tag only when it matches one
                                    // of these exact namespace declarations, before the plain
                                    // paths below are read. A root with other attributes, or the
                                    // same ones in another order, is left as it is.
                                    string hackOwnerTag = @"<ApplicationResponse xmlns=""urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"" xmlns:ds=""http://www.w3.org/2000/09/xmldsig#"" xmlns:ext=""urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2"">";
                                    resData = resData.Replace(hackOwnerTag, "<ApplicationResponse>");
                                    hackOwnerTag = @"<ApplicationResponse xmlns=""urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2"" xmlns:ext=""urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:ds=""http://www.w3.org/2000/09/xmldsig#"">";
                                    resData = resData.Replace(hackOwnerTag, "<ApplicationResponse>");
                                    hackOwnerTag = @"<ApplicationResponse xmlns=""urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"" xmlns:ar=""urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2"" xmlns:ext=""urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:ds=""http://www.w3.org/2000/09/xmldsig#"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:date=""http://exslt.org/dates-and-times"" xmlns:sac=""urn:sunat:names:specification:ubl:peru:schema:xsd:SunatAggregateComponents-1"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" xmlns:regexp=""http://exslt.org/regular-expressions"">";
                                    resData = resData.Replace(hackOwnerTag, "<ApplicationResponse>");

                                    ClsXMLFile response = new ClsXMLFile(resData);
                                    Response_Code = response.GetValueNodo("ApplicationResponse/DocumentResponse/Response/ResponseCode", "");
                                    Response_Description = response.GetValueNodo("ApplicationResponse/DocumentResponse/Response/Description", "");
                                }
                                // A ResponseCode of "0" gives ExisteError 0. Any other code,
                                // including the default "1", gives ExisteError 1.
                                string cod = Response_Code.Equals(VALIDO) ? VALIDO : "1";
                                resultado = GetFormatMensaje(cod, Response_Code, Response_Description, xml_generado, "", "");
                            }
                            else
                            {
                                string _mensaje = guardar_Pdf.Equals("1") ? string.Format(", sin embargo verifique los documentos en la carpeta \"{0}\" en el equipo servidor.", ruta_Pdf) : ".";
                                // A failed CDR download reports that download's code and message
                                // with ExisteError 1.
                                resultado = GetFormatMensaje("1", codigo, mensaje, xml_generado, "", "");
                            }
                        }


                    }
                    else
                    {
                        resultado = GetFormatMensaje("1", codigo, mensaje, xml_generado, "", "");
                        resultado += "<Hash></Hash><SignatureValue></SignatureValue>";
                    }

                }
                else
                {
                    resultado = GetFormatMensaje("1", codigo, mensaje, xml_generado, "", "");
                    resultado += "<Hash></Hash><SignatureValue></SignatureValue>";
                }

                SoapResponse _res = new SoapResponse();
                // The Hash and SignatureValue elements follow the message fragment; on the boleta
                // and CDR paths, _stringzip holds them.
                string sTransformacionResultado = XsltTransformation.TransformarXML(resultado + _stringzip, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _res.Xml = sTransformacionResultado;
                return _res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds the fragment the Responses XSLT reads: ExisteError, CodigoError, Descripcion, the
        /// generated XML in CDATA, and the document type and id. For a code other than VALIDO, the
        /// description becomes code, dash and message before going through the error dictionary;
        /// code "2" with message "text" gives "2-text".
        /// </summary>
        static string GetFormatMensaje(string existeError, string codigo, string mensaje, string xml_generado, string documment_type, string documment_id)
        {
            string formatMensaje = "";
            if (codigo.Equals(VALIDO) == false)
            {
                mensaje = codigo + "-" + mensaje;
                mensaje = Utilities.Tools_DiccionarioErrores.FomatoError(DICCIONARIOERRORES, mensaje);
            }
            formatMensaje = "<ExisteError>" + existeError + "</ExisteError>\r\n" +
                            "<CodigoError>" + codigo + "</CodigoError>\r\n" +
                            "<Descripcion>" + mensaje + "</Descripcion>\r\n" +
                            "<xml_generado><![CDATA[" + xml_generado + "]]></xml_generado>" +
                            "<Documment_type>" + documment_type + @"</Documment_type>" +
                            "<Documment_id>" + documment_id + @"</Documment_id>";
            return formatMensaje;
        }

        /// <summary>
        /// Voids one document through ComunicacionBaja. It reports the call's code, the generated
        /// XML, and the type and id taken from the returned ticket.
        /// </summary>
        static SoapResponse AnularDocumentos(SoapRequest _Request)
        {
            string codigo = "";
            string mensaje = "";
            string ticket = "";
            string xml_generado = "";
            string documment_type = "";
            string documment_id = "";
            try
            {

                ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                string tipo_id = xml.GetValueNodo("parametros_adicionales/filtros/documment_type", "");
                string docummentBaja = xml.GetValueNodo("parametros_adicionales/filtros/documment_id", "");

                // documment_id carries the number and a second value separated by '|': "F001-10|X"
                // gives "F001-10" and "X". Without a '|', std[1] throws. The type is prefixed to
                // the number, giving for example "01-F001-10".
                string[] std = docummentBaja.Split('|');

                _Code.Peru.LanleRel_Peru21.Request.ComunicacionBaja(tipo_id + "-" + std[0], std[1], out codigo, out mensaje, out ticket, out xml_generado);
                

                // A ticket "A-B-C" yields type "A" and id "B-C". A ticket with no dash leaves both
                // empty.
                string[] tic = ticket.Split('-');
                if(tic.Length > 1)
                {
                    documment_type = tic[0];
                    documment_id = tic[1] + "-" + tic[2];
                }
                // ExisteError is "0" only when the void call returned "0".
                string resultado = GetFormatMensaje(codigo.Equals("0") ? "0" : "1", codigo, mensaje, xml_generado, documment_type, documment_id);

                SoapResponse _res = new SoapResponse();
                string sTransformacionResultado = XsltTransformation.TransformarXML(resultado, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
               _res.Xml = sTransformacionResultado;
                return _res;
            }
            catch (Exception ex)
            {
                // Only the message survives, as a plain Exception that Procesar rewraps with the
                // process name.
                throw new Exception(ex.Message);
            }
        }
    }
}
