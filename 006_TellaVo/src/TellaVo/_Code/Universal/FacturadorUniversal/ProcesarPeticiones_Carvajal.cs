/*
 * Sends documents built from the request XML to a remote document web service and turns its
 * replies into response XML for the caller. CargarDocumentoEmision validates the transformed
 * document and posts it. When the post succeeds, it passes the returned transaction id to
 * ConsultarDocumentos, which queries the transaction status and also calls DownloadDocumentos to
 * fetch the result file. Every call reads credentials and the target environment from the
 * additional-parameters XML, picks the production or test URL from the app settings and posts XML
 * with RestSharp. It then unwraps a multipart reply to its first part before reading nodes, and
 * ConvertEstado turns stage names from those replies into readable labels.
 */
using RestSharp;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
namespace TellaVo._Code.Universal.FacturadorUniversal
{
    /// <summary>
    /// Holds only constants, one static field and static methods, so callers use the three public
    /// methods directly without creating an instance.
    /// </summary>
    public class ProcesarPeticiones_Carvajal
    {
        /***** Respuestas del documento *****/
        /// <summary>
        /// Sin respuesta
        /// </summary>
        private const string SINRESPUESTA = "0";

        /// <summary>
        /// Emitido
        /// </summary>
        private const string EMITIDO = "1";

        /// <summary>
        /// Rechazado
        /// </summary>
        private const string RECHAZADO = "2";

        /******** Procesos del plugin **********/
        /// <summary>
        /// Proceso para cargar documentos
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";

        /// <summary>
        /// Proceso para listar documentos
        /// </summary>
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";

        /// <summary>
        /// Process name put on the SoapRequest that CargarDocumentoEmision builds when it chains
        /// into ConsultarDocumentos.
        /// </summary>
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";

        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";

        /// <summary>
        /// Proceso para actualizar documentos
        /// </summary>
        private const string ACTUALIZAR_DOCUMENTO = "ACTUALIZAR_DOCUMENTO";

        /// <summary>
        /// Proceso para descargar documentos
        /// </summary>
        private const string DESCARGAR_DOCUMENTO = "DESCARGAR_DOCUMENTO";

        /************  Constantes Tipo Documento  ***********/

        /// <summary>
        /// Factura
        /// </summary>
        private const string FACTURA = "FACTURA";

        /// <summary>
        /// Nota de credito
        /// </summary>
        private const string NC = "NC";

        /// <summary>
        /// Nota de debito
        /// </summary>
        private const string ND = "ND";

		/// <summary>
		///Constante que almacena el nodo en el cual se encuentra el nombre del Facturador
		/// </summary>
		private const string NODO_FACTURADOR_ELECTRONICO = "parametros_adicionales/facturador_electronico";

		/// <summary>
		/// Nodo que indica si se guarda el log de los procesos del Plugin.
		/// </summary>
		private const string NODO_GUARDAR_LOG = "parametros_adicionales/guardar_log";

		/// <summary>
		/// Nodo que indica la ruta donde se guardara el log de la transaccion
		/// </summary>
		private const string NODO_RUTA_LOG = "parametros_adicionales/ruta_log";

        /// <summary>
        /// URI del servidor de produccion o pruebas
        /// </summary>
        private const string NODO_ENVIRONMENT_URL = "parametros_adicionales/environment_url";

        /// <summary>
        /// Caracter que simboliza el ambiente de pruebas
        /// </summary>
        private const string ENVIRONMENT_URL_DEFAULT = "PRUEBAS";


        /// <summary>
        /// Nombre de usuario del servicio
        /// </summary>
        private const string NODO_USERNAME = "parametros_adicionales/username";

        /// <summary>
        /// Contraseña del servicio
        /// </summary>
        private const string NODO_PASSWORD = "parametros_adicionales/password";

        /// <summary>
        /// Identificador de la compañia
        /// </summary>
        private const string NODO_COMPANYID = "parametros_adicionales/companyId";

        /// <summary>
        /// Emisor del documento
        /// </summary>
        private const string NODO_ACCOUNTID = "parametros_adicionales/accountId";

        /// <summary>
        /// Fecha del documento
        /// </summary>
        private const string NODO_FECHA_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@fecha_documento";

        /// <summary>
        /// Hora del documento
        /// </summary>
        private const string NODO_HORA_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@hora_documento";

        /// <summary>
        /// Nodo del identificacion del documento
        /// </summary>
        private const string NODO_PREFIJO = "Facture/documento/encabezado/numero_documento/@numeracion_prefijo";

        /// <summary>
        /// Nodo del identificacion del documento
        /// </summary>
        private const string NODO_NUMERO_DOCUMENTO = "Facture/documento/encabezado/numero_documento/@numeracion_erp";

        /// <summary>
        /// Nodo del tipo de documento
        /// </summary>
        private const string NODO_TIPO_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@tipo_documento";

        /// <summary>
        /// Nodo del NIT
        /// </summary>
        private const string NODO_NIT = "Facture/documento/encabezado/emisor/@numero_identificacion";
        
        /// <summary>
        /// Nodo del identificador de la transaccion
        /// </summary>
        private const string NODO_TRANSACCION_ID = "Listar/code";

        //PROCESO
        private const string ACCEPTANCE_REJECTION = "ACCEPTANCE_REJECTION";

        private const string APPLICATION_RESPONSE = "APPLICATION_RESPONSE";

        private const string BARCODE_CREATION = "BARCODE_CREATION";

        private const string CLIENT_ERROR = "CLIENT_ERROR";

        private const string DOCUMENT_CANCELLED = "DOCUMENT_CANCELLED";

        private const string DOCUMENT_PROCESSED = "DOCUMENT_PROCESSED";

        private const string HASH_CREATION = "HASH_CREATION";

        private const string PDF_CREATION = "PDF_CREATION";

        private const string PLATFORM_SYNCRONIZATION = "PLATFORM_SYNCRONIZATION";

        private const string PUBLISHED = "PUBLISHED";

        private const string QR_CODE_STRING_CREATION = "QR_CODE_STRING_CREATION";

        private const string QR_CREATION = "QR_CREATION";

        private const string RECEPTION = "RECEPTION";

        private const string RENAME_FILE = "RENAME_FILE";

        private const string RESPONSE_GOVERNMENT = "RESPONSE_GOVERNMENT";

        private const string RESPONSE_FILE = "RESPONSE_FILE";

        private const string SCHEDULED_IN_DAILY_SALES_SUMMARY = "SCHEDULED_IN_DAILY_SALES_SUMMARY";

        private const string SEND_GOVERNMENT = "SEND_GOVERNMENT";

        private const string SEND_NOTIFICATION = "SEND_NOTIFICATION";

        private const string SEND_TO_RECEIVER = "SEND_TO_RECEIVER";

        private const string SEND_TO_SENDER = "SEND_TO_SENDER";

        private const string SIGN = "SIGN";

        private const string START = "START";

        private const string TRANSFORMATION = "TRANSFORMATION";

        private static string tipo_documento = "";

        /// <summary>
        /// Cargar Documento Emision
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static string CargarDocumentoEmision(SoapRequest _Request)
        {
            string wResultado = "";
            string codigo_estado = "";
            string faultstring = "";
            string faultcode = "";
            string statusCode = "";
            string WaitedTime = "";
            string estadoDoc = "";
            string transactionId = "";
            string respuestaXml = "";
            string transactionProcessed = "";
            // ZeusErrorCode records the stage reached and is reassigned before each risky step, so
            // the catch at the end can prefix any failure with where it happened; for example, a
            // failed post reports Zeus Error Code:C07 followed by the exception message.
            string ZeusErrorCode = "";
            try
            {

                Clases.ClsXMLFile fileParametrosAdicionales = new Clases.ClsXMLFile(_Request.Xml_parametros_adicionales);

                //Se consulta el XML de la peticion
                var objPeticion = new Clases.ClsXMLFile(_Request.Xml_peticion);

                // Failures while wrapping the two XML inputs happen before this assignment, so
                // they are reported with an empty stage code.
                ZeusErrorCode = "C01";

                //VARIABLES A USAR
                string environment_url = fileParametrosAdicionales.GetValueNodo(NODO_ENVIRONMENT_URL, ENVIRONMENT_URL_DEFAULT);
                // The electronic biller name falls back to the same PRUEBAS default as the
                // environment and is passed to both validators below.
                string _FacturadorElectronico = fileParametrosAdicionales.GetValueNodo(NODO_FACTURADOR_ELECTRONICO, ENVIRONMENT_URL_DEFAULT);

                //Parametros adicionales para emision
                string username = fileParametrosAdicionales.GetValueNodo(NODO_USERNAME, string.Empty);
                string password = fileParametrosAdicionales.GetValueNodo(NODO_PASSWORD, string.Empty);
                string companyId = fileParametrosAdicionales.GetValueNodo(NODO_COMPANYID, string.Empty);
                string accountId = fileParametrosAdicionales.GetValueNodo(NODO_ACCOUNTID, string.Empty);

                // Date, time, NIT, number and prefix feed the file name built below; prefix and
                // number also go into the packed code for the status query.
                string fecha_documento = objPeticion.GetValueNodo(NODO_FECHA_DOCUMENTO, string.Empty);
                string hora_documento = objPeticion.GetValueNodo(NODO_HORA_DOCUMENTO, string.Empty);

				string prefijo = objPeticion.GetValueNodo(NODO_PREFIJO, string.Empty);
				string numero_documento = objPeticion.GetValueNodo(NODO_NUMERO_DOCUMENTO, string.Empty);
                // Reads the document type, which the status query passes on as the download's document type.
                string documentTypeApp = objPeticion.GetValueNodo(NODO_TIPO_DOCUMENTO, string.Empty);
                string nit = objPeticion.GetValueNodo(NODO_NIT, string.Empty);

                // The file name goes into the send envelope, the emission response and, through
                // ConsultarDocumentos, the download response.
                string nombre_archivo = _Code.Colombia.Carvajal.Helper_CarvajalColombia.NombreArchivo(fecha_documento, hora_documento, nit, numero_documento, prefijo);

                ZeusErrorCode = "C02";
                // Two validators run in order, and an empty string means the document passed. The
                // XSD check runs only when the first returns empty, so the first non-empty message
                // is the one reported.
                string submitMessage = XsdValidation_Universal.Validation(_Request.Xml_peticion_transformado, _Request.Facturador, _FacturadorElectronico, documentTypeApp);

                ZeusErrorCode = "C03";
                //VALIDACION CONTRA EL XSD
                if (submitMessage.Equals(string.Empty))
                    submitMessage = XsdValidation.ValidarXML(_Request.Xml_peticion_transformado, _Request.Facturador, _FacturadorElectronico, documentTypeApp);
                if (!submitMessage.Equals(string.Empty))
                {
                    //ORGANIZACION DEL ERROR YA QUE SE RECIBE EL OBJETO DEL ERROR FORMADO
                    submitMessage = Utilities.Tools_DiccionarioErrores.FomatoError("Diccionario Carvajal Colombia Emision.xml", submitMessage);
                    // A validation failure stops the call before any request is sent; the catch
                    // rewraps it with stage C03, and the message carries the full transformed XML.
                    throw new ArgumentException("Validacion XSD: " + submitMessage + "\n\r - Xml Generado: " + _Request.Xml_peticion_transformado);
                }

                //SELECCIONAR URL DEL SERVICIO ENTRE PRUEBAS O PRODUCCION
                string _URI = environment_url.ToUpper().Equals("PRODUCCION") ? ConfigurationManager.AppSettings["Carvajal_Prod"] : ConfigurationManager.AppSettings["Carvajal_Test"];

                // The URL chosen above upper-cases the environment value, so produccion or
                // Produccion picks the production URL from app settings, while any other value,
                // including the PRUEBAS default, picks the test URL.
                ZeusErrorCode = "C06";
                //SE CREA XML ENVIO DEL DOCUMENTO
                var xml_peticion = _Code.Colombia.Carvajal.RequestXml.GetXmlEmision(username, password, companyId, accountId, _Request.Xml_peticion_transformado, nombre_archivo);

                // The envelope built at C06 carries the credentials, company and account ids, the
                // transformed XML and the file name, and is sent as the raw POST body.
                ZeusErrorCode = "C07";
                // Crear la solicitud.
                var RESTClient = new RestClient(_URI);

                // establecer los parámetros.
                var requestSend = new RestSharp.RestRequest(Method.POST);
                requestSend.AddHeader("content-type", "text/json");
                // With ParameterType.RequestBody RestSharp sends the XML string as the whole body,
                // using the parameter name as its content type.
                requestSend.AddParameter("text/xml", xml_peticion, ParameterType.RequestBody);

                // enviar la solicitud.
                RestResponse response = (RestResponse)RESTClient.Execute(requestSend);

                // RestSharp's Execute reports HTTP errors through the response rather than by
                // throwing, so the status code in the switch below decides the outcome; the raw
                // body is logged before any parsing.
                ZeusErrorCode = "C08";
                // retornar una cadena con la lista de resultados
                string content = response.Content;

                string contentType = response.ContentType;

                Log.CreateLog(content);

                // The reply is expected as a MIME multipart message: the body is re-wrapped as
                // StreamContent with the reply's own content type so ReadAsMultipartAsync can
                // split it. A missing or malformed content type makes Parse throw under this stage
                // code.
                ZeusErrorCode = "C09";
                //Conversor a MultipartFormDataContent
                var fileTempStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(content));
                var filecontent = new StreamContent(fileTempStream);
                filecontent.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
                // The stage code now includes the raw body, so a reply that cannot be split into
                // parts shows its own content in the thrown message.
                ZeusErrorCode = "C10 " + response.Content;
                // Result blocks the calling thread until the parts have been read.
                var fileContents = filecontent.ReadAsMultipartAsync().Result;

                // With at least one part, only the first part's text is kept and any others are
                // ignored; with no parts, the original body is used as is.
                if (fileContents.Contents.Count > 0)
                {
                    content = fileContents.Contents[0].ReadAsStringAsync().Result;
                }



                //Validacion que el web service
                switch (response.StatusCode)
                {
                    // A 500 reply is read from ns2-prefixed nodes in the service namespace. For
                    // example, statusCode 500, reasonPhrase SIGN and errorMessage X give
                    // 500-\r\nEtapa: Firma-X, because ConvertEstado adds its own line break and
                    // label.
                    case HttpStatusCode.InternalServerError:
                        ZeusErrorCode = "C11";
                        faultstring = General.Helper.GetResponse("", "faultstring", content);
                        faultcode = General.Helper.GetResponse("", "faultcode", content);

                        statusCode = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//statusCode");
                        WaitedTime = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//reasonPhrase");
                        estadoDoc = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");

                        ZeusErrorCode = "C12";


                        //SE DA FORMA AL MENSAJE DE RESPUESTA
                        respuestaXml = statusCode + "-" + ConvertEstado(WaitedTime) + "-" + estadoDoc;
                        codigo_estado = "99";
                        transactionProcessed = "False";

                        break;
                    // On 200 the transaction id is read by plain node name and forwarded to the
                    // status query together with the document's type, prefix and number.
                    case HttpStatusCode.OK:
                        ZeusErrorCode = "C13";
                        //RECONOCER LOS DATOS DE EMISION 

                        transactionId = General.Helper.GetResponse("", "transactionId", content);

                        respuestaXml = General.Helper.GetResponse("", "status", content);

                        codigo_estado = "00";

                        transactionProcessed = "True";

                        ZeusErrorCode = "C14";
                        // The code string packs
                        // transactionId|documentTypeApp|prefijo|numero_documento.
                        // ConsultarDocumentos splits it on '|' and reads indexes 0 to 3 by
                        // position, so this order must not change. On success this returns
                        // directly and the C15 response below is never built.
                        wResultado = ConsultarDocumentos(new SoapRequest
                        {
                            Xml_peticion = "<Listar><code>" + transactionId + "|" + documentTypeApp + "|" + prefijo + "|" + numero_documento + "</code></Listar>",
                            Facturador = "Facturador Universal",
                            Proceso = ESTADO_DOCUMENTO,
                            Xml_parametros_adicionales = _Request.Xml_parametros_adicionales,
                            Xml_peticion_transformado = _Request.Xml_peticion_transformado
                        }, nombre_archivo);

                        Log.CreateLog(wResultado);

                        return wResultado;

                    // Any status other than 500 or 200 falls through to C15 with an empty message
                    // and an empty transaction id.
                    default:
                        codigo_estado = "99";
                        transactionProcessed = "False";
                        respuestaXml = "";

                        break;
                }

                // Reached only for 500 and other non-200 statuses; the response carries the
                // unwrapped reply content alongside the file name and transformed XML.
                ZeusErrorCode = "C15";
                //SE FORMA EL XML DE RESPUESTA
                wResultado = ResponseXml.GetXmlResponseEmision(transactionProcessed, codigo_estado, transactionId, respuestaXml,nombre_archivo,_Request.Xml_peticion_transformado,content);
                ZeusErrorCode = "C16";

                return wResultado;
            }
            catch (Exception ex)
            {
                // Only the message survives: the original exception type and stack are replaced by
                // an ArgumentException prefixed with the last stage code.
                throw new ArgumentException("Zeus Error Code:" + ZeusErrorCode + " - " + ex.Message);
            }
        }


        /// <summary>
        /// Consultar datos Documento 
        ///     ListCode: 0- TRANSACCION 1- DOCUMENTO 2-PREFIJO 3-NUMERACION
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static string ConsultarDocumentos(SoapRequest _Request,string nombre_documento="")
        {
            string Resultado = "";
            string respuestaDian = "";
            string codigo_estado = "";
            string faultstring = "";
            string faultcode = "";
            string statusCode = "";
            string WaitedTime = "";
            string respuestaXml = "";
            string transactionProcessed = "";
            try
            {
                // Reads the same credentials and environment as emission. The request XML is
                // expected to hold a Listar/code element with the packed
                // transactionId|type|prefix|number string.
                Clases.ClsXMLFile fileParametrosAdicionales = new Clases.ClsXMLFile(_Request.Xml_parametros_adicionales);

                //Se consulta el XML de la peticion
                var objPeticion = new Clases.ClsXMLFile(_Request.Xml_peticion);

                //Parametros adicionales para emision
                string environment_url = fileParametrosAdicionales.GetValueNodo(NODO_ENVIRONMENT_URL, ENVIRONMENT_URL_DEFAULT);
                string username = fileParametrosAdicionales.GetValueNodo(NODO_USERNAME, string.Empty);
                string password = fileParametrosAdicionales.GetValueNodo(NODO_PASSWORD, string.Empty);
                string companyId = fileParametrosAdicionales.GetValueNodo(NODO_COMPANYID, string.Empty);
                string accountId = fileParametrosAdicionales.GetValueNodo(NODO_ACCOUNTID, string.Empty);

                // Split always yields at least one element, so the status request built from index
                // 0 is sent even for an unpacked id. Indexes 1 to 3 are first read at the download
                // call, where a code with fewer than four parts throws IndexOutOfRangeException
                // after the status request has already gone out, and the catch rethrows it as
                // ArgumentException.
                string transaccionId = objPeticion.GetValueNodo(NODO_TRANSACCION_ID, string.Empty);
                //SELECCIONAR URL DEL SERVICIO ENTRE PRUEBAS O PRODUCCION
                string _URI = environment_url.ToUpper().Equals("PRODUCCION") ? ConfigurationManager.AppSettings["Carvajal_Prod"] : ConfigurationManager.AppSettings["Carvajal_Test"];
                //SE TOMAN LOS PARAMETROS DE LA ENTRADA UTILIZA EL LIST CODE
                string[] listCode = transaccionId.Split('|');

                //SETEA XML
                var xml_peticion = _Code.Colombia.Carvajal.RequestXml.GetXmlConsulta(username, password, companyId, accountId, listCode[0]);
                // Crear la solicitud.
                var RESTClient = new RestSharp.RestClient(_URI);

                // establecer los parámetros.
                var request = new RestSharp.RestRequest(Method.POST);
                request.AddHeader("content-type", "text/json");
                // Same request shape as emission: the query envelope, keyed only by the
                // transaction id, is posted as the raw body.
                request.AddParameter("text/xml", xml_peticion, ParameterType.RequestBody);

                // enviar la solicitud.
                RestResponse response = (RestResponse)RESTClient.Execute(request);

                // retornar una cadena con la lista de resultados
                string content = response.Content;

                string contentType = response.ContentType;

                // The body is logged before unwrapping, and the multipart step below keeps only
                // the first part, as in emission.
                Log.CreateLog(content);
                //Conversor a MultipartFormDataContent
                var fileTempStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(content));

                var filecontent = new StreamContent(fileTempStream);
                filecontent.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);

                var fileContents = filecontent.ReadAsMultipartAsync().Result;

                if (fileContents.Contents.Count > 0)
                {
                    content = fileContents.Contents[0].ReadAsStringAsync().Result;
                }

				//RETORNO XML TRANSFORMADO CON LA RESPUESTA
                var download = DownloadDocumentos(_URI,	username, password, companyId, accountId,
                    listCode[1], listCode[3], listCode[2],
                    "DIAN_RESULT", transaccionId,nombre_documento,_Request.Xml_peticion_transformado);

				// The download above runs before this switch, whatever the status reply says. Its
				// result replaces the status result at the end unless it contains the not-found
				// text checked below; note that listCode[3] is passed as the number and
				// listCode[2] as the prefix.
				switch (response.StatusCode)
                {
                    // A 500 reply is read like the emission error: code, stage and message are
                    // joined as code-\r\nEtapa: label-message.
                    case HttpStatusCode.InternalServerError:
                        faultstring = General.Helper.GetResponse("", "faultstring", content);
                        faultcode = General.Helper.GetResponse("", "faultcode", content);

                        statusCode = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//statusCode");
                        WaitedTime = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//reasonPhrase");
                        respuestaDian = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");

                        respuestaXml = statusCode + "-" + ConvertEstado(WaitedTime) + "-" + respuestaDian;

                        codigo_estado = "99";
                        transactionProcessed = "False";

                        break;
                    case HttpStatusCode.OK:
                        // processStatus is compared after upper-casing, so fail and FAIL both take
                        // the error branch, which reads messageType, processName and errorMessage.
                        var processStatus = General.Helper.GetResponse("", "processStatus", content);

                        if (processStatus.ToUpper().Equals("FAIL"))
                        {
                            codigo_estado = "99";
                            transactionProcessed = "False";
                            statusCode = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//messageType");
                            WaitedTime = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//processName");
                            respuestaDian = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");

                            respuestaXml = statusCode + "-" + ConvertEstado(WaitedTime) + "-" + respuestaDian;
                        }
                        else
                        {
                            // Any other processStatus, including an empty one, counts as not
                            // failed. The government response code, business status and
                            // description are read, and transactionProcessed stays False unless
                            // the business status matches below.
                            codigo_estado = "00";
                            transactionProcessed = "False";
                            statusCode = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//governmentResponseCode");
                            WaitedTime = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//businessStatus");
                            respuestaDian = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//governmentResponseDescription");

                            // This comparison is exact and case-sensitive, unlike ConvertEstado:
                            // only DOCUMENT_PROCESSED switches the code to 11 and
                            // transactionProcessed to True, so document_processed stays at 00.
                            if (WaitedTime.Equals(DOCUMENT_PROCESSED))
                            {
                                codigo_estado = "11";
                                transactionProcessed = "True";
                            }

                            Log.CreateLog(WaitedTime);

                            respuestaXml = statusCode + "-" + ConvertEstado(WaitedTime) + "-" + respuestaDian;
                        }
                        break;
                }

                // With no default case, statuses other than 500 and 200 reach this point with
                // every piece empty. The file name and transformed XML are passed empty for a
                // status response.
                Resultado = ResponseXml.GetXmlResponseConsulta(transactionProcessed, codigo_estado, transaccionId, respuestaXml,"","");

                // A non-empty response goes through the consultation error dictionary before the
                // download comparison.
                if (!Resultado.Equals(string.Empty))
                {
                    //ORGANIZACION DEL ERROR YA QUE SE RECIBE EL OBJETO DEL ERROR FORMADO
                    Resultado = Utilities.Tools_DiccionarioErrores.FomatoError("Diccionario Carvajal Colombia Consulta.xml", Resultado);
                }

                // If the download reply contains El recurso solicitado no ha sido encontrado., the
                // status response is kept. Any other download result, including one built from a
                // 500 download reply, is returned instead.
                Resultado = !download.Contains("El recurso solicitado no ha sido encontrado.") ? download : Resultado;

                return Resultado;
            }
            catch (Exception ex)
            {
                // Any failure, including one rethrown by DownloadDocumentos, is rethrown with only
                // its message and no stage code.
                string mensaje = ex.Message;
                throw new ArgumentException(mensaje);
            }
        }


        /// <summary>
        /// Requests one result file for a document by type, number, prefix and resource type,
        /// decodes it when the reply carries data, and builds an emission-style response.
        /// transactionId, nombreDocumento and archivoTransformado are only echoed into that
        /// response; the lookup itself uses the document fields.
        /// </summary>
        public static string DownloadDocumentos(
            string url,
            string username,
            string password,
            string companyId,
            string accountId,
            string documentType,
            string documentNumber,
            string documentPrefix,
            string resourceType,
            string transactionId,
            string nombreDocumento,
            string archivoTransformado)
        {
            // code records the last step reached, and the catch logs it together with the
            // exception message.
            string code = "DD000";
            string wResultadoTransformado = "";
            string codigo_estado = "";
            string respuestaDian = "";
            string faultstring = "";
            string faultcode = "";
            string statusCode = "";
            string WaitedTime = "";
            string respuestaXml = "";
            string transactionProcessed = "";
            string dian_Response = "";
            string downloadData = "";
            string xmlRespondidoFromBase64 = "";
            string dataType = "";
            string pQuery = "";
            try
            {
                // Replace changes every occurrence of FA, so a type of FA is sent as FV, while NC
                // and ND pass unchanged.
                documentType = documentType.Replace("FA", "FV");

                code = "DD001";
                
                //SE CREA XML ENVIO DEL DOCUMENTO
                var xml_peticion = _Code.Colombia.Carvajal.RequestXml.GetXmlDownload(username, password,
                companyId, accountId, documentType, documentNumber,
                documentPrefix, resourceType);

                // ConsultarDocumentos passes DIAN_RESULT as the resource type, so that is the file
                // requested on the status path.
                code = "DD002";
                Log.CreateLog("Respuesta Consulta Documento: " + transactionId + " - Request enviado");

                // Crear la solicitud.
                var RESTClient = new RestSharp.RestClient(url);
                code = "DD003";
                var request = new RestSharp.RestRequest(Method.POST);
                code = "DD004";
                request.AddHeader("content-type", "text/json");
                code = "DD005";
                code = "DD006";
                request.AddParameter("text/xml", xml_peticion, ParameterType.RequestBody);
                code = "DD007";
                // enviar la solicitud.
                RestResponse response = (RestResponse)RESTClient.Execute(request);
                code = "DD008";
                // retornar una cadena con la lista de resultados
                string content = response.Content;

                string contentType = response.ContentType;

                // The raw reply is logged with a suffix before it is unwrapped to its first
                // multipart part.
                Log.CreateLog(content + " respuesta de download");

                //Conversor a MultipartFormDataContent
                var fileTempStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(content));

                var filecontent = new StreamContent(fileTempStream);
                filecontent.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);

                var fileContents = filecontent.ReadAsMultipartAsync().Result;

                if (fileContents.Contents.Count > 0)
                {
                    content = fileContents.Contents[0].ReadAsStringAsync().Result;
                }
                code = "DD009";
                // new HttpStatusCode() is the zero value, which RestSharp reports when no HTTP
                // response arrived; its ErrorMessage is then thrown with the DD009 code. This
                // check is reached only after the multipart step above has succeeded.
                if (response.StatusCode == (new HttpStatusCode()))
                {
                    throw new ArgumentException(code + " - " + response.ErrorMessage);
                }

                code = "DD010";
                //Validacion que el web service
                switch (response.StatusCode)
                {
                    // For a 500 reply the service-namespace nodes are tried first. Each one that
                    // comes back empty is replaced by the matching code, context or text node from
                    // a second namespace with prefix s; for example, an empty statusCode with code
                    // E1 makes the message start with E1-.
                    case HttpStatusCode.InternalServerError:
                        code = "DD011";
                        faultstring = General.Helper.GetResponse("", "faultstring", content);
                        faultcode = General.Helper.GetResponse("", "faultcode", content);

                        statusCode = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//statusCode");
                        WaitedTime = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//reasonPhrase");
                        respuestaDian = General.Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");

                        var codeError = General.Helper.GetNode(content, "s", "http://sap.com/xi/WebService/xi2.0/", "//code");
                        var codeReason = General.Helper.GetNode(content, "s", "http://sap.com/xi/WebService/xi2.0/", "//context");
                        var errorM = General.Helper.GetNode(content, "s", "http://sap.com/xi/WebService/xi2.0/", "//text");

                        statusCode = statusCode.Equals("") ? codeError : statusCode;
                        WaitedTime = WaitedTime.Equals("") ? codeReason : WaitedTime;
                        respuestaDian = respuestaDian.Equals("") ? errorM : respuestaDian;

                        respuestaXml = statusCode + "-" + ConvertEstado(WaitedTime) + "-" + respuestaDian;

                        codigo_estado = "99";
                        transactionProcessed = "False";

                        break;
                    case HttpStatusCode.OK:
                        // The OK branch starts at 99 and False, so only a decoded answer whose
                        // response code contains OK ends as 11 and True.
                        code = "CD017";

                        codigo_estado = "99";
                        transactionProcessed = "False";

                        // The text errorMessage anywhere in the body marks the reply as failed;
                        // otherwise dataType is a single space, which never equals FAIL.
                        dataType = content.Contains("errorMessage") ? "FAIL" : " ";

                        // reasonPhrase is read before the branch but is shown as the stage only in
                        // the failed branch, because the success branch overwrites it.
                        WaitedTime = General.Helper.GetResponse("", "reasonPhrase", content);

                        if (dataType.ToUpper().Equals("FAIL"))
                        {
                            statusCode = General.Helper.GetResponse("", "statusCode", content);
                            respuestaDian = General.Helper.GetResponse("", "errorMessage", content);
                            respuestaXml = statusCode + "-" + ConvertEstado(WaitedTime) + "-" + respuestaDian;
                        }
                        else
                        {
                            codigo_estado = "00";

                            // downloadData is Base64 text decoded as UTF-8 and parsed as XML. An
                            // empty value decodes to an empty string, and LoadXml then throws, so
                            // the catch logs it under CD017.
                            downloadData = General.Helper.GetNode(content, "", "", "//downloadData");

                            xmlRespondidoFromBase64 = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(downloadData));

                            System.Xml.XmlDocument ValidationResults = new System.Xml.XmlDocument();
                            ValidationResults.LoadXml(xmlRespondidoFromBase64);
                            // GetElementsByTagName matches the qualified name c:string, so
                            // messages are found only when their prefix is literally c. Each
                            // message's text is appended with a trailing newline; for example, A
                            // and B give A\nB\n.
                            System.Xml.XmlNodeList DianMessages = ValidationResults.GetElementsByTagName("c:string");

                            string concatenadoMensajes = "";
                            for (int i = 0; i < DianMessages.Count; i++)
                            {
                                concatenadoMensajes = concatenadoMensajes + DianMessages[i].InnerText + "\n";
                            }
                            // The local name ResponseCode is read from two namespaces. The one in
                            // the DianResponse data-contract namespace becomes the displayed code,
                            // while the one in the UBL basic-components namespace decides success.
                            statusCode = General.Helper.GetResponse("http://schemas.datacontract.org/2004/07/DianResponse", "ResponseCode", xmlRespondidoFromBase64);
                            WaitedTime = General.Helper.GetResponse("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", "StatusDescription", xmlRespondidoFromBase64);
                            dian_Response = General.Helper.GetResponse("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", "ResponseCode", xmlRespondidoFromBase64);

                            // Contains is used, not equality, so any response code holding OK
                            // counts as accepted; otherwise the code becomes 99 and
                            // transactionProcessed stays False.
                            if (dian_Response.Contains("OK"))
                            {
                                codigo_estado = "11";
                                transactionProcessed = "True";
                            }
                            else
                            {
                                codigo_estado = "99";
                            }

                            // Unlike the other branches, the message here is the concatenated
                            // validation messages rather than a single error node.
                            respuestaXml = statusCode + "-" + ConvertEstado(WaitedTime) + "-" + concatenadoMensajes;
                        }
                        break;
                    default:
                        code = "CD018";

                        transactionProcessed = "False";
                        codigo_estado = "99";
                        // Other statuses report the enum name and description; for example, a 404
                        // gives Status Code: NotFound, Status Description: Not Found.
                        respuestaXml = string.Format("Status Code: {0}, Status Description: {1}", response.StatusCode, response.StatusDescription);
                        break;
                }

                // The download response is built and formatted with the Nortetec builder and
                // dictionary, not the Carvajal ones.
                wResultadoTransformado = _Code.Colombia.Nortetec.ResponseXml.GetXmlResponseEmision(transactionProcessed, codigo_estado, transactionId, respuestaXml, nombreDocumento, archivoTransformado, content);

                if (!wResultadoTransformado.Equals(string.Empty))
                {
                    //ORGANIZACION DEL ERROR YA QUE SE RECIBE EL OBJETO DEL ERROR FORMADO
                    wResultadoTransformado = Utilities.Tools_DiccionarioErrores.FomatoError("Diccionario Nortetec Colombia Consulta.xml", wResultadoTransformado);
                }

                return wResultadoTransformado;
            }
            catch (Exception ex)
            {
                // pQuery is still empty here, so the log entry carries the step code and message;
                // the rethrow keeps only the message.
                Log.CreateLog(pQuery, code+ " - Error: " + ex.Message);
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Builds a failure element named by nodo, holding IsSuccess false and an error element
        /// with the message in a CDATA block and the code. For nodo resp, mensaje boom and codigo
        /// 12, the resp element wraps IsSuccess false, a message holding boom and a code of 12.
        /// </summary>
        private static string ErrorFormateado(string nodo, string mensaje, string codigo)
        {
            return string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>", nodo, mensaje, codigo);
        }


        /// <summary>
        /// Maps a process stage name to a Spanish label after upper-casing, so sign and SIGN both
        /// give Firma. The result always starts with a line break and Etapa:, and an unknown stage
        /// gets an empty label; for example, XYZ returns \r\nEtapa: with nothing after it. A null
        /// stage throws at ToUpper.
        /// </summary>
        private static string ConvertEstado(string estado)
        {
            string wResultado = "";
            switch (estado.ToUpper())
            {
                case ACCEPTANCE_REJECTION:
                    wResultado = "Aceptación y Rechazo";
                    break;
                case APPLICATION_RESPONSE:
                    wResultado = "Acuse de Recibo";
                    break;
                 case BARCODE_CREATION:
                    wResultado = "Creación de Barcode";
                    break;
                 case CLIENT_ERROR:
                    wResultado = "Error de Cliente";
                    break;
                case DOCUMENT_CANCELLED:
                    wResultado = "Cancelación de Documentos";
                    break;
                case DOCUMENT_PROCESSED:
                    wResultado = "Documento Procesado";
                    break;
                case HASH_CREATION:
                    wResultado = "Creación de Hash";
                    break;
                    case PDF_CREATION:
                    wResultado = "Creación de PDF";
                    break;
                    case PLATFORM_SYNCRONIZATION:
                    wResultado = "Sincronización de Plataforma";
                    break;
                    case PUBLISHED:
                    wResultado = "Publicación";
                    break;
                    case QR_CODE_STRING_CREATION:
                    wResultado = "Creación de Cadena Código QR";
                    break;
                    case QR_CREATION:
                    wResultado = "Creación de QR";
                    break;
                    case RECEPTION:
                    wResultado = "Recepción";
                    break;
                    case RENAME_FILE:
                    wResultado = "Renombramiento de Archivo";
                    break;
                    case RESPONSE_GOVERNMENT:
                    wResultado = "Respuesta Entidad Gubernamental";
                    break;
                    case RESPONSE_FILE:
                    wResultado = "Creación XML Datos Básicos";
                    break;
                    case SCHEDULED_IN_DAILY_SALES_SUMMARY:
                    wResultado = "Programado en Resumen";
                    break;
                    case SEND_GOVERNMENT:
                    wResultado = "Envío Entidad Gubernamental";
                    break;
                    case SEND_NOTIFICATION:
                    wResultado = "Envío notificación";
                    break;
                    case SEND_TO_RECEIVER:
                    wResultado = "Envío al Receptor";
                    break;
                    case SEND_TO_SENDER:
                    wResultado = "Envío al emisor";
                    break;
                    case SIGN:
                    wResultado = "Firma";
                    break;
                    case START:
                    wResultado = "Inicio procesamiento";
                    break;
                case TRANSFORMATION:
                    wResultado = "Transformación";
                    break;
            }

            return "\r\nEtapa: " + wResultado;
        }

       
    }
}
