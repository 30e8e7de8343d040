using System;
using System.Linq;
using System.Text;
using RestSharp;
using System.IO.Compression;
using FastReport;
using System.Net.Http;
using System.Net.Http.Formatting;

using TellaVo._Code.Colombia.Nortetec;
using TellaVo._Code.General;

using TellaVo.Clases;
using TellaVo.Utilities;
using Helper = TellaVo._Code.General.Helper;


namespace TellaVo._Code.Universal.FacturadorUniversal
{
    /// <summary>
    /// Holds only static members, so the methods share no instance state; each request carries
    /// everything it needs in its SoapRequest.
    /// </summary>
    public class ProcesarPeticiones_Nortetec
    {
        #region Constantes
        const string SINRESPUESTA = "0";
        const string EMITIDO = "1";
        const string RECHAZADO = "2";

        /// <summary>
        /// Process names; ESTADO_DOCUMENTO is set as the Proceso of the consultation request built
        /// after a successful emission.
        /// </summary>
        const string CARGAR_DOCUMENTO       = "ENVIAR_DOCUMENTO";
        const string LISTAR_DOCUMENTOS      = "LISTAR_DOCUMENTOS";
        const string ESTADO_DOCUMENTO       = "ESTADO_DOCUMENTO";
        const string CARGAR_CLIENTE         = "ENVIAR_CLIENTE";
        const string ACTUALIZAR_DOCUMENTO   = "ACTUALIZAR_DOCUMENTO";
        const string DESCARGAR_DOCUMENTO    = "DESCARGAR_DOCUMENTO";

        const string FACTURA    = "FACTURA";
        const string NC         = "NC";
        const string ND         = "ND";

        // NODOS CONFIGURACION
        const string NODO_FACTURADOR_ELECTRONICO = "parametros_adicionales/facturador_electronico";
        /// <summary>
        /// XPath locations read from the additional-parameters XML through ClsXMLFile.GetValueNodo.
        /// </summary>
        const string NODO_GUARDAR_LOG = "parametros_adicionales/guardar_log";
        const string NODO_RUTA_LOG = "parametros_adicionales/ruta_log";
        const string NODO_ENVIRONMENT_URL = "parametros_adicionales/environment_url";
        /// <summary>
        /// Used as the fallback both for environment_url and for facturador_electronico when those
        /// nodes are absent.
        /// </summary>
        const string ENVIRONMENT_URL_DEFAULT = "PRUEBAS";

        const string NODO_USERNAME="parametros_adicionales/username";
        const string NODO_PASSWORD="parametros_adicionales/password";
        const string NODO_COMPANYID = "parametros_adicionales/companyId";
        const string NODO_ACCOUNTID = "parametros_adicionales/accountId";

        /// <summary>
        /// XPath locations inside the untransformed Facture request; the document name and log
        /// labels are built from these values.
        /// </summary>
        const string NODO_FECHA_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@fecha_documento";
        const string NODO_PREFIJO = "Facture/documento/encabezado/numero_documento/@numeracion_prefijo";
        const string NODO_NUMERO_DOCUMENTO = "Facture/documento/encabezado/numero_documento/@numeracion_erp";
        const string NODO_TIPO_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@tipo_documento";
        const string NODO_NIT = "Facture/documento/encabezado/emisor/@numero_identificacion";

        /// <summary>
        /// Location of the pipe-joined code in the Listar request that ConsultarDocumentos
        /// receives.
        /// </summary>
        const string NODO_TRANSACCION_ID    = "Listar/code";

        // CONSTANTES CARVAJAL
        const string ACCEPTANCE_REJECTION = "ACCEPTANCE_REJECTION";
        /// <summary>
        /// Stage names the service reports in processName or reasonPhrase; ConvertEstado matches
        /// them after upper-casing its input, and DOCUMENT_PROCESSED is also the success marker in
        /// ConsultarDocumentos.
        /// </summary>
        const string APPLICATION_RESPONSE = "APPLICATION_RESPONSE";
        const string BARCODE_CREATION = "BARCODE_CREATION";
        const string CLIENT_ERROR = "CLIENT_ERROR";
        const string DOCUMENT_CANCELLED = "DOCUMENT_CANCELLED";
        const string DOCUMENT_PROCESSED = "DOCUMENT_PROCESSED";
        const string HASH_CREATION = "HASH_CREATION";
        const string PDF_CREATION = "PDF_CREATION";
        const string PLATFORM_SYNCRONIZATION = "PLATFORM_SYNCRONIZATION";
        const string PUBLISHED = "PUBLISHED";
        const string QR_CODE_STRING_CREATION = "QR_CODE_STRING_CREATION";
        const string QR_CREATION = "QR_CREATION";
        const string RECEPTION = "RECEPTION";
        const string RENAME_FILE = "RENAME_FILE";
        const string RESPONSE_GOVERNMENT = "RESPONSE_GOVERNMENT";
        const string RESPONSE_FILE = "RESPONSE_FILE";
        const string SCHEDULED_IN_DAILY_SALES_SUMMARY = "SCHEDULED_IN_DAILY_SALES_SUMMARY";
        const string SEND_GOVERNMENT = "SEND_GOVERNMENT";
        const string SEND_NOTIFICATION = "SEND_NOTIFICATION";
        const string SEND_TO_RECEIVER = "SEND_TO_RECEIVER";
        const string SEND_TO_SENDER = "SEND_TO_SENDER";
        const string SIGN = "SIGN";
        const string START = "START";
        const string TRANSFORMATION = "TRANSFORMATION";
		#endregion
		
        static string tipo_documento = "";
        #region Método Cargar Documento Emision Nortetec
        /// Carga del documento y consulta su estado
        /// <param name="_Request"></param>
        /// <returns>respuesta de la emision</returns>
        public static string CargarDocumentoEmision(SoapRequest _Request)
        {
            // Emission entry point. Only the HTTP 200 path returns the consultation result; every
            // other outcome returns a response built here with result False and estado 99, and any
            // exception leaves as an ArgumentException.
            string response = "";

            // 99 = Error Envio
            // 11 = Exito, documento recibido por el proveedor
            string estado = "";
            // true = documento enviado ok, false = error en el envio
            string result = "";
            string respNortetec = "";
            string referenceId = "";
            string descError = "";

            // Step marker updated as the method advances; the catch puts it into the exception
            // text, so the code shows how far the method got before failing.
            string actionTransform = "";

            try
            {
                // Both XML payloads are parsed up front; a malformed payload fails here while the
                // marker is still empty.
                ClsXMLFile objParamAdicionales = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                ClsXMLFile objXmlPeticion = new ClsXMLFile(_Request.Xml_peticion);

                actionTransform = "C01";
                String environment_url = objParamAdicionales.GetValueNodo(NODO_ENVIRONMENT_URL, ENVIRONMENT_URL_DEFAULT);

                String rutaLog = objParamAdicionales.GetValueNodo(NODO_RUTA_LOG, string.Empty);
                string guardarLog = objParamAdicionales.GetValueNodo(NODO_GUARDAR_LOG, string.Empty);
                // Logging needs a non-empty ruta_log and a guardar_log that parses as an integer:
                // "1" gives true, "0" false. With a log path but an empty or non-numeric
                // guardar_log, Convert.ToInt32 throws and the method fails with marker C01.
                bool activar_log = (!string.IsNullOrEmpty(rutaLog)) ? Convert.ToBoolean(Convert.ToInt32(guardarLog)) : false;

                // FACTURADOR ELECTRONICO
                string facturadorElectronico = objParamAdicionales.GetValueNodo(NODO_FACTURADOR_ELECTRONICO, ENVIRONMENT_URL_DEFAULT);
                string username = objParamAdicionales.GetValueNodo(NODO_USERNAME, string.Empty);
                string password = objParamAdicionales.GetValueNodo(NODO_PASSWORD, string.Empty);
                string companyId = objParamAdicionales.GetValueNodo(NODO_COMPANYID, string.Empty);
                string accountId = objParamAdicionales.GetValueNodo(NODO_ACCOUNTID, string.Empty);
                //Parametros del documento
                string fecha = objXmlPeticion.GetValueNodo(NODO_FECHA_DOCUMENTO,string.Empty);
                string prefijo = objXmlPeticion.GetValueNodo(NODO_PREFIJO,string.Empty);
                string numero = objXmlPeticion.GetValueNodo(NODO_NUMERO_DOCUMENTO,string.Empty);
                string tipo_documento = objXmlPeticion.GetValueNodo(NODO_TIPO_DOCUMENTO,string.Empty);
                string nit = objXmlPeticion.GetValueNodo(NODO_NIT, string.Empty);
                // The same name is passed on to the consultation and download so every response
                // describes the same file.
                string nombreDocumento = Helper_NortetecColombia.NombreArchivo(tipo_documento, nit, numero);
                //Valida Schema universal
                actionTransform = "C02";
                // Validation runs in two stages: the universal schema first and, only when it
                // returns an empty string, the base schema. An empty message means valid.
                string messageValidate = XsdValidation_Universal.Validation(  _Request.Xml_peticion_transformado, 
                                                                              _Request.Facturador, 
                                                                              facturadorElectronico, 
                                                                              tipo_documento, "");
                // Valida contra el schema base
                actionTransform = "C03";
                if (messageValidate.Equals(string.Empty))
                    messageValidate = XsdValidation.ValidarXML(_Request.Xml_peticion_transformado, 
                                                           _Request.Facturador, 
                                                           facturadorElectronico, 
                                                           tipo_documento);
                // Valida Schema
                if (!messageValidate.Equals(string.Empty))
                {
                    // The raw schema message is translated through the emission error dictionary
                    // before being thrown; the catch then prefixes it, giving for example "Nimbus
                    // Error Code:C03 - Validacion XSD: ...".
                    messageValidate = Tools_DiccionarioErrores.FomatoError("Diccionario Nortetec Colombia Emision.xml", messageValidate);
                    throw new ArgumentException("Validacion XSD: " + messageValidate + "\n\r - Xml Generado: " + _Request.Xml_peticion_transformado);
                }

                // The comparison ignores case, so "produccion" selects the production URL key; any
                // other value, including the PRUEBAS default, selects the test key.
                string nameUrl = (environment_url.ToUpper().Equals("PRODUCCION")) ? "Carvajal_Prod" : "Carvajal_Test";
                // From here logging depends only on the environment: any non-production value
                // turns it on and production turns it off, whatever guardar_log said.
                activar_log = (!environment_url.ToUpper().Equals("PRODUCCION"));
				
                actionTransform = "C04";
                string _url = System.Configuration.ConfigurationManager.AppSettings[nameUrl];

                actionTransform = "C05";

                actionTransform = "C06";
                // Basic credentials are the Base64 of the UTF-8 text "username:password"; for
                // example "u:p" encodes to "dTpw".
                string combined = username + ":" + password;
                byte[] bytes = Encoding.UTF8.GetBytes(combined);
                // Wraps the transformed XML with company, account and document name into the body
                // posted to the service.
                String xml = RequestXml.GetXmlEmision(companyId, accountId, _Request.Xml_peticion_transformado, nombreDocumento);

                actionTransform = "C07";

                var client = new RestClient(_url);
                var _request = new RestRequest(Method.POST);
                _request.AddHeader("content-type", "text/json");
                _request.AddHeader("authorization", "Basic " + Convert.ToBase64String(bytes));
                _request.AddParameter("text/xml", xml, ParameterType.RequestBody);
                // The request is synchronous; RestSharp reports transport failures through
                // StatusCode and ErrorMessage rather than by throwing.
                IRestResponse response1 = client.Execute(_request);
                           
                actionTransform = "C08";
                string content = response1.Content;
                string type = response1.ContentType;
                
                // The raw reply is logged before its status is examined, so failed replies also
                // reach the log.
                if(activar_log) Log.CreateLog(rutaLog, "Respuesta Emision Documento " + prefijo +"-"+ numero + " - Respuesta: " + content, false, "", true, "log");

                actionTransform = "C09";
                // RestSharp leaves StatusCode at 0 when no HTTP response arrived, such as on a
                // connection or DNS failure; that case is turned into an exception instead of a
                // response XML.
                if (response1.StatusCode == 0)
                {
                    throw new ArgumentException("Nimbus Error Code:" + actionTransform + " - " + response1.ErrorMessage);
                }

                switch (response1.StatusCode)
                {
                    case System.Net.HttpStatusCode.InternalServerError:
                        actionTransform = "C11";
                        respNortetec = Helper.GetResponse("", "faultstring", content);
                        descError = Helper.GetResponse("", "faultcode", content);
                        // Service fault details live in elements of the invoice service namespace;
                        // each lookup is expected to return an empty string when the element is
                        // absent.
                        string resultCode = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//statusCode");
                        string descripcion = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//reasonPhrase");
                        string errorMessage = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");

                        actionTransform = "C12";
                        // ConvertEstado prefixes a line break and "Etapa: ", so a fault reads like
                        // "code-\r\nEtapa: Recepción-message".
                        respNortetec = resultCode + "-" + ConvertEstado(descripcion) + "-" + errorMessage;
                        estado = "99";
                        result = "False";
                    break;
                    case System.Net.HttpStatusCode.OK:
                        actionTransform = "C13";
                        // The transaction id returned by the upload is what the consultation uses
                        // to query status.
                        referenceId = Helper.GetResponse("", "transactionId", content);
                        respNortetec = Helper.GetResponse("", "status", content);
                        //Si se envio exitoso, se procede a consultar el documento
                        SoapRequest _RequestConsulta = new SoapRequest();
                        // The code is transactionId|tipo|prefijo|numero, for example
                        // "abc|FA|SETP|990000001"; ConsultarDocumentos splits on '|' and reads the
                        // parts by position 0 to 3.
                        _RequestConsulta.Xml_peticion = "<Listar><code>" + referenceId + "|"+ tipo_documento +"|"+ prefijo + "|"+ numero +"</code></Listar>";
                        _RequestConsulta.Facturador = "Facturador Universal";
                        _RequestConsulta.Proceso = ESTADO_DOCUMENTO;
                        _RequestConsulta.Xml_parametros_adicionales = _Request.Xml_parametros_adicionales;
                        _RequestConsulta.Xml_peticion_transformado = _Request.Xml_peticion_transformado;
                        // The emission's document name is passed so the consultation does not
                        // rebuild it from Listar nodes.
                        response = ConsultarDocumentos(_RequestConsulta, nombreDocumento);
                        if(activar_log) Log.CreateLog(rutaLog, "Respuesta Emision Documento " + prefijo +"-"+ numero + " - Respuesta Nimbus: " + response, false, "", true, "log");
                        // Returns early, so the response building and log at the end of the method
                        // only apply to non-200 replies.
                        return response;
                        
                    default:
                        result = "False";
                        actionTransform = "CD1";
                        estado = "99";
                        // StatusCode formats as its enum name, so a 401 reply reads "Status Code:
                        // Unauthorized, Status Description: ...".
                        respNortetec = string.Format("Status Code: {0}, Status Description: {1}", response1.StatusCode, response1.StatusDescription);
                        break;
                        
                }


                actionTransform = "C15";
                // Builds the standard response from the flags set in the switch, embedding the
                // transformed XML and the raw reply content.
                response = ResponseXml.GetXmlResponseEmision(result, estado, referenceId, respNortetec, nombreDocumento, _Request.Xml_peticion_transformado, content);

                actionTransform = "C16";
                if(activar_log) Log.CreateLog(rutaLog, "(En Emision) Respuesta Consulta Documento: " + referenceId + " - Respuesta: " + content, false, "", true, "log");
                return response;
            }
            catch (Exception e)
            {
                // Every failure, including the ones thrown above, is rethrown as ArgumentException
                // with the last step marker prefixed.
                throw new ArgumentException("Nimbus Error Code:" + actionTransform + " - " + e.Message);
            }
        }
        #endregion
        #region Método Consultar Documentos
        /// <summary>
        /// Queries processing status for one transaction and then downloads the DIAN_RESULT
        /// resource. It returns a standard emission response XML. Xml_peticion must be a Listar
        /// document whose code field follows the pipe format built during emission. The emission
        /// passes its file name in nombre_documento; without it the name is built from the
        /// request's Facture nodes.
        /// </summary>
        public static  string ConsultarDocumentos(SoapRequest _Request, string nombre_documento = "")
        {
            // Step markers for this method start with CD; the catch logs the marker and rethrows
            // only the message.
            string actionTransform = "CD000";
            string response = "";
            string estado = "";
            string respNortetec = "";
            string codeResponse = "";
            string descResponse = "";
            string referenceId="";
            string processStatus="";
            string result = "";
            String rutaLog = "";
            string guardarLog = "";
            bool activarLog = false;
            
            try
            {

                ClsXMLFile objParamAdicionales = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                ClsXMLFile objXmlPeticion = new ClsXMLFile(_Request.Xml_peticion);
                
                actionTransform = "CD001";
                rutaLog = objParamAdicionales.GetValueNodo(NODO_RUTA_LOG, string.Empty);
                guardarLog = objParamAdicionales.GetValueNodo(NODO_GUARDAR_LOG, string.Empty);
                // Same rule as in the emission: a log path plus a non-integer guardar_log throws
                // FormatException, which is logged with marker CD001.
                activarLog = (!string.IsNullOrEmpty(rutaLog)) ? Convert.ToBoolean(Convert.ToInt32(guardarLog)) : false;
                // This start-up entry is written regardless of activarLog.
                Log.CreateLog(rutaLog, string.Format("Inicio Consultar Documentos - Configuracion: Activar log ({0}) - Ruta ({1})", activarLog, rutaLog), false, "", true, "log");

                actionTransform = "CD002";
                string environment_url = objParamAdicionales.GetValueNodo(NODO_ENVIRONMENT_URL, ENVIRONMENT_URL_DEFAULT);

                string username = objParamAdicionales.GetValueNodo(NODO_USERNAME, string.Empty);
                string password = objParamAdicionales.GetValueNodo(NODO_PASSWORD, string.Empty);
                string companyId = objParamAdicionales.GetValueNodo(NODO_COMPANYID, string.Empty);
                string accountId = objParamAdicionales.GetValueNodo(NODO_ACCOUNTID, string.Empty);
                // Holds the whole pipe-joined code; only its first part is the transaction id sent
                // in the status query.
                referenceId = objXmlPeticion.GetValueNodo(NODO_TRANSACCION_ID, string.Empty);

                actionTransform = "CD003";

                string nameUrl = (environment_url.ToUpper().Equals("PRODUCCION")) ? "Carvajal_Prod" : "Carvajal_Test";
                actionTransform = "CD004";
                string _url = System.Configuration.ConfigurationManager.AppSettings[nameUrl];

                // The split must yield at least four parts for the download call below; a code
                // without pipes throws IndexOutOfRangeException, reported through the catch.
                string[] _referenceId= referenceId.Split('|');
                actionTransform = "CD005";
                string combined = username + ":" + password;
                byte[] bytes = Encoding.UTF8.GetBytes(combined);

                actionTransform = "CD006";
                String xml = RequestXml.GetXmlConsulta(companyId, accountId, _referenceId[0]);

                actionTransform = "CD007";
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + _referenceId[0] + " - Request: " + xml, false, "", true, "log");
                var client = new RestClient(_url);
                actionTransform = "CD008";
                var _request = new RestRequest(Method.POST);
                actionTransform = "CD009";
                _request.AddHeader("content-type", "text/json");
                actionTransform = "CD010";
                // Kept in a variable because the same header value is handed to
                // DownloadDocumentos.
                string auth = "Basic " + Convert.ToBase64String(bytes);
                _request.AddHeader("authorization", auth);
                actionTransform = "CD011";
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + _referenceId[0] + " - authorization: Basic ****", false, "", true, "log");
                
                _request.AddParameter("text/xml", xml, ParameterType.RequestBody);
                actionTransform = "CD012";
                IRestResponse response1 = client.Execute(_request);
                actionTransform = "CD013";
                string content = response1.Content;
                string type = response1.ContentType;
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + _referenceId[0] + " - Respuesta: " + content, false, "", true, "log");

                actionTransform = "CD014";
                // No HTTP response at all aborts the consultation before the download is
                // attempted.
                if (response1.StatusCode == 0)
                {
                    throw new ArgumentException(actionTransform + " - " +response1.ErrorMessage);
                }


                // These Facture paths are read from the Listar request, so they only matter when
                // no document name was supplied.
                string numeroDoc = objXmlPeticion.GetValueNodo(NODO_NUMERO_DOCUMENTO, string.Empty);
                string tipoDoc = objXmlPeticion.GetValueNodo(NODO_TIPO_DOCUMENTO, string.Empty);
                string nitDoc = objXmlPeticion.GetValueNodo(NODO_NIT, string.Empty);

                string nombreDocumento = nombre_documento.Equals(string.Empty) ? Helper_NortetecColombia.NombreArchivo(tipoDoc, nitDoc, numeroDoc) : nombre_documento;
                string xmlFileRequest = _Request.Xml_peticion_transformado;
                // The download runs after the transport check but before the status reply is
                // interpreted, so it happens for fault replies as well. Parts 1, 3 and 2 of the
                // code map to type, number and prefix, in that order.
                string sCarvajalRespDescargarAPPLICATION_RESPONSE = DownloadDocumentos(_url, auth, companyId, accountId, _referenceId[1], _referenceId[3], _referenceId[2], "DIAN_RESULT", referenceId, nombreDocumento, xmlFileRequest);

                actionTransform = "CD015"; //empiezan los cheken
                switch (response1.StatusCode)
                {
                    case System.Net.HttpStatusCode.InternalServerError:
                        actionTransform = "CD016";
                        // respNortetec and descResponse are replaced further down. The final
                        // message is built from statusCode, reasonPhrase and errorMessage, or
                        // their fault fallbacks.
                        respNortetec = Helper.GetResponse("", "faultstring", content);
                        descResponse = Helper.GetResponse("", "faultcode", content);
                        codeResponse = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//statusCode");
                        descResponse = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//reasonPhrase");
                        string errorMessage = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");

                        // Second fault namespace tried when the invoice-service elements are
                        // empty; the three values below fill the gaps.
                        string faultNode = Helper.GetNode(content, "s", "http://sap.com/xi/WebService/xi2.0/", "//code");
                        string faultDesc = Helper.GetNode(content, "s", "http://sap.com/xi/WebService/xi2.0/", "//context");
                        string faultMensaje = Helper.GetNode(content, "s", "http://sap.com/xi/WebService/xi2.0/", "//text");

                        codeResponse = (codeResponse.Equals(""))? faultNode: codeResponse;
                        descResponse = (descResponse.Equals(""))? faultDesc: descResponse;
                        errorMessage = (errorMessage.Equals(""))? faultMensaje: errorMessage;

                        respNortetec = codeResponse + "-" + ConvertEstado(descResponse) + "-" + errorMessage;
                        estado = "99";
                        result = "False";
                    break;
                    case System.Net.HttpStatusCode.OK:
                        actionTransform = "CD017";
                        estado = "99";
                        result = "False";
                        // Status stays 99/False on this branch unless processing did not fail and
                        // the stage reached is DOCUMENT_PROCESSED.
                        processStatus = Helper.GetResponse("", "processStatus", content);
                        descResponse = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//processName");
                        if(processStatus.ToUpper().Equals("FAIL"))
                        {
                            // On a FAIL status the message type stands in as the code.
                            codeResponse = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//messageType");
                            string errorMessage1 = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");
                            respNortetec = codeResponse + "-" + ConvertEstado(descResponse) + "-" + errorMessage1;
                        }
                        else
                        {
                            // Estado 00 marks a non-failed but unfinished process, for example a
                            // document still at SIGN or SEND_GOVERNMENT.
                            estado = "00";
                            codeResponse = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//governmentResponseCode");
                            string errorMessage2 = Helper.GetNode(content, "ns2", "http://invoice.carvajal.com/invoiceService/", "//governmentResponseDescription");
                            // Exact, case-sensitive match; only this stage yields estado 11 and
                            // result True.
                            if(descResponse.Equals(DOCUMENT_PROCESSED))
                            {
                                estado = "11";
                                result = "True";
                            }
                            respNortetec = codeResponse + "-" + ConvertEstado(descResponse) + "-" + errorMessage2;
                        }

                    break;
                    default:
                        actionTransform = "CD018";
                        result = "False";
                        estado = "99";
                        respNortetec = string.Format("Status Code: {0}, Status Description: {1}", response1.StatusCode, response1.StatusDescription);
                        break;
                        
                }
                // Status response built from this method's own findings; it is used only when the
                // download reply is discarded below.
                response = ResponseXml.GetXmlResponseEmision(result, estado, referenceId, respNortetec, nombreDocumento, xmlFileRequest, content);

                if (!response.Equals(string.Empty))
                {
                    // The whole response text is run through the consultation error dictionary.
                    response = Tools_DiccionarioErrores.FomatoError("Diccionario Nortetec Colombia Consulta.xml", response);
                }

                // The download's reply wins unless its text contains the not-found phrase, in
                // which case the status response above is returned instead.
                response =  (!sCarvajalRespDescargarAPPLICATION_RESPONSE.Contains("El recurso solicitado no ha sido encontrado.")) ? sCarvajalRespDescargarAPPLICATION_RESPONSE : response;
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + referenceId + " - Respuesta Nimbus: " + response, false, "", true, "log");
                return response;
            }
            catch (Exception e)
            {
                // The step marker goes to the log; the rethrown exception carries only the
                // original message.
                Log.CreateLog(rutaLog,  actionTransform + " - Error: " + e.Message, false, "", true, "log");
                throw new ArgumentException( e.Message);
            }
        }
        #endregion
        #region Método Download Documentos
        /// <summary>
        /// Downloads one resource for a document through the same endpoint and authorization as the
        /// consultation, decodes the embedded government response and maps its ResponseCode to
        /// estado and result. It returns a standard emission response passed through the
        /// consultation error dictionary, and rethrows any failure as ArgumentException after
        /// logging it.
        /// </summary>
        public static string DownloadDocumentos(string url, string authorization, string companyId, 
                                                string accountId, string documentType, string documentNumber, string documentPrefix, 
                                                string resourceType, string transactionId, string nombreDocumento, string archivoTransformado)
        {

            string actionTransform = "DD000";
            string response = "";
            string estado = "";
            string respNortetec = "";
            string codeResponse = "";
            string descResponse = "";
            string processStatus = "";
            string result = "";
            string content1 = "";
            string fileAPPLICATION_RESPONSE= "";
            string dianResponseBase64 = ""; 
            string rutaLog = "";
            string guardarLog = "";
            bool activarLog = false;
            string statusCode = "";

            try
            {

                // Every "FA" in the type becomes "FV", so FA is sent as FV while NC and ND pass
                // unchanged.
                documentType = documentType.Replace("FA", "FV");

                actionTransform = "DD001";

                // The request identifies the document by type, number and prefix, not by
                // transaction id; the transaction id is only used in logs and the response.
                string xml1 = RequestXml.GetXmlDownload(companyId, accountId, documentType, documentNumber, documentPrefix, resourceType);
                actionTransform = "DD002";
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + transactionId + " - Request: " + xml1, false, "", true, "log");
                var client1 = new RestClient(url);
                actionTransform = "DD003";
                var request1 = new RestRequest(Method.POST);
                actionTransform = "DD004";
                request1.AddHeader("content-type", "text/json");
                actionTransform = "DD005";
                request1.AddHeader("authorization", authorization);
                actionTransform = "DD006";
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + transactionId + " - authorization: ****", false, "", true, "log");
                request1.AddParameter("text/xml", xml1, ParameterType.RequestBody);
                actionTransform = "DD007";
                IRestResponse response1 = client1.Execute(request1);
                actionTransform = "DD008";
                content1 = response1.Content;
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + transactionId + " - Respuesta: " + content1, false, "", true, "log");


                actionTransform = "DD009";
                // A missing HTTP response aborts the download, and the exception also aborts the
                // calling consultation.
                if (response1.StatusCode == 0)
                    throw new ArgumentException(actionTransform + " - " + response1.ErrorMessage);


                actionTransform = "DD010"; 
                switch (response1.StatusCode)
                {
                    // Same fault parsing as in the consultation: invoice-service elements first,
                    // then the second namespace for any empty value.
                    case System.Net.HttpStatusCode.InternalServerError:
                        actionTransform = "DD011";
                        respNortetec = Helper.GetResponse("", "faultstring", content1);
                        
                        descResponse = Helper.GetResponse("", "faultcode", content1);
                        codeResponse = Helper.GetNode(content1, "ns2", "http://invoice.carvajal.com/invoiceService/", "//statusCode");
                        descResponse = Helper.GetNode(content1, "ns2", "http://invoice.carvajal.com/invoiceService/", "//reasonPhrase");
                        string errorMessage = Helper.GetNode(content1, "ns2", "http://invoice.carvajal.com/invoiceService/", "//errorMessage");

                        string faultNode = Helper.GetNode(content1, "s", "http://sap.com/xi/WebService/xi2.0/", "//code");
                        string faultDesc = Helper.GetNode(content1, "s", "http://sap.com/xi/WebService/xi2.0/", "//context");
                        string faultMensaje = Helper.GetNode(content1, "s", "http://sap.com/xi/WebService/xi2.0/", "//text");

                        codeResponse = (codeResponse.Equals(""))? faultNode: codeResponse;
                        descResponse = (descResponse.Equals(""))? faultDesc: descResponse;
                        errorMessage = (errorMessage.Equals(""))? faultMensaje: errorMessage;

                        respNortetec = codeResponse + "-" + ConvertEstado(descResponse) + "-" + errorMessage;

                        estado = "99";
                        result = "False";
                        break;
                    case System.Net.HttpStatusCode.OK:
                        // The download branches reuse the CD017 and CD018 markers of the
                        // consultation.
                        actionTransform = "CD017";
                        estado = "99";
                        result = "False";
                        // Any occurrence of the text "errorMessage" anywhere in the reply counts
                        // as a failure; otherwise processStatus is a single space, which never
                        // equals FAIL.
                        processStatus = (content1.Contains("errorMessage")? "FAIL": " ");
                        descResponse = Helper.GetResponse("", "reasonPhrase", content1);
                        if(processStatus.ToUpper().Equals("FAIL"))
                        {
                            // Here the fields are read with GetResponse by local name rather than
                            // with namespaced XPath.
                            codeResponse = Helper.GetResponse("", "statusCode", content1);
                            string errorMessage1 = Helper.GetResponse("", "errorMessage", content1);
                            respNortetec = codeResponse + "-" + ConvertEstado(descResponse) + "-" + errorMessage1;
                        }
                        else
                        {
                            estado = "00";
							//downloadData devuelve el xml del response
                            dianResponseBase64 = Helper.GetNode(content1,"","","//downloadData");
                            fileAPPLICATION_RESPONSE= System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(dianResponseBase64));

                            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                            xmlDocument.LoadXml(fileAPPLICATION_RESPONSE);
                            // Matches elements by their literal qualified name, so only nodes
                            // written with the "c" prefix are collected.
                            System.Xml.XmlNodeList nodeList = xmlDocument.GetElementsByTagName("c:string");

                            string validationPoint = "";
                            // Joins the text of each matched node with a trailing newline; nodes
                            // "A" and "B" give "A\nB\n". No matches leave it empty.
                            for(int i = 0; i < nodeList.Count; i++)
                            {
                                validationPoint = validationPoint + nodeList[i].InnerText + "\n";
                            } 

                            // Two different ResponseCode elements are read: the one in the
                            // DianResponse namespace becomes the reported code, while the one in
                            // the UBL basic-components namespace decides success.
                            codeResponse = Helper.GetResponse("http://schemas.datacontract.org/2004/07/DianResponse", "ResponseCode", fileAPPLICATION_RESPONSE);
                            descResponse = Helper.GetResponse("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", "StatusDescription", fileAPPLICATION_RESPONSE);
                            statusCode = Helper.GetResponse("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", "ResponseCode", fileAPPLICATION_RESPONSE);

                            // Substring match, so any code containing "OK" counts as accepted and
                            // gives estado 11 with result True.
                            if(statusCode.Contains("OK"))
                            {
                                estado = "11";
                                result = "True";
                            }
                            else
                            {
                                estado = "99";
                            }
                            // The collected validation texts form the message part, after the code
                            // and the converted stage.
                            respNortetec = codeResponse + "-" + ConvertEstado(descResponse) + "-" + validationPoint;
                        }
                    break;
                    default:
                        actionTransform = "CD018";
                        result = "False";
                        estado = "99";
                        respNortetec = string.Format("Status Code: {0}, Status Description: {1}", response1.StatusCode, response1.StatusDescription);
                        break;
                        
                }
                // The raw download reply is embedded in the response together with the transformed
                // XML.
                response = ResponseXml.GetXmlResponseEmision(result, estado, transactionId, respNortetec, nombreDocumento, archivoTransformado, content1);
                if (!response.Equals(string.Empty))
                {
                    response = Tools_DiccionarioErrores.FomatoError("Diccionario Nortetec Colombia Consulta.xml", response);
                }
                if(activarLog) Log.CreateLog(rutaLog, "Respuesta Consulta Documento: " + transactionId + " - Respuesta Nimbus: " + response, false, "", true, "log");
                return response;
            }
            catch (Exception e)
            {
                Log.CreateLog(rutaLog,  actionTransform + " - Error: " + e.Message, false, "", true, "log");
                throw new ArgumentException(e.Message);
            }
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Builds an error element named after nodo with IsSuccess false; for nodo "R", mensaje
        /// "x", codigo "5" it yields
        /// &lt;R&gt;&lt;IsSuccess&gt;false&lt;/IsSuccess&gt;&lt;error&gt;&lt;message&gt;&lt;![CDATA[x]]&gt;&lt;/message&gt;&lt;code&gt;5&lt;/code&gt;&lt;/error&gt;&lt;/R&gt;.
        /// </summary>
        private static string ErrorFormateado(string nodo, string mensaje, string codigo)
        {
            return string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>", nodo, mensaje, codigo);
        }
        #endregion
        /// <summary>
        /// Maps a stage name to its Spanish label after upper-casing, so "sign" gives "\r\nEtapa:
        /// Firma". An unknown stage is returned as passed, in its original casing, and an empty one
        /// gives "\r\nEtapa: ". The leading line break is part of every result and shapes the
        /// messages built by the three public methods.
        /// </summary>
        private static string ConvertEstado(string estado)
        {
            string descripcion = "";
            switch(estado.ToUpper()){
                case ACCEPTANCE_REJECTION:
                    descripcion = "Aceptación y Rechazo";
                break;
                case APPLICATION_RESPONSE:
                    descripcion = "Acuse de Recibo";
                break;
                case BARCODE_CREATION:
                    descripcion = "Creación de Barcode";
                break;
                case CLIENT_ERROR:
                    descripcion = "Error de Cliente";
                break;
                case DOCUMENT_CANCELLED:
                    descripcion = "Cancelación de Documentos";
                break;
                case DOCUMENT_PROCESSED:
                    descripcion = "Documento Procesado";
                break;
                case HASH_CREATION:
                    descripcion = "Creación de Hash";
                break;
                case PDF_CREATION:
                    descripcion = "Creación de PDF";
                break;
                case PLATFORM_SYNCRONIZATION:
                    descripcion = "Sincronización de Plataforma";
                break;
                case PUBLISHED:
                    descripcion = "Publicación";
                break;
                case QR_CODE_STRING_CREATION:
                    descripcion = "Creación de Cadena Código QR";
                break;
                case QR_CREATION:
                    descripcion = "Creación de QR";
                break;
                case RECEPTION:
                    descripcion = "Recepción";
                break;
                case RENAME_FILE:
                    descripcion = "Renombramiento de Archivo";
                break;
                case RESPONSE_GOVERNMENT:
                    descripcion = "Respuesta Entidad Gubernamental";
                break;
                case RESPONSE_FILE:
                    descripcion = "Creación XML Datos Básicos";
                break;
                case SCHEDULED_IN_DAILY_SALES_SUMMARY:
                    descripcion = "Programado en Resumen";
                break;
                case SEND_GOVERNMENT:
                    descripcion = "Envío Entidad Gubernamental";
                break;
                case SEND_NOTIFICATION:
                    descripcion = "Envío notificación";
                break;
                case SEND_TO_RECEIVER:
                    descripcion = "Envío al Receptor";
                break;
                case SEND_TO_SENDER:
                    descripcion = "Envío al emisor";
                break;
                case SIGN:
                    descripcion = "Firma";
                break;
                case START:
                    descripcion = "Inicio procesamiento";
                break;
                case TRANSFORMATION:
                    descripcion = "Transformación";
                break;
                default:
                    descripcion = estado;
                break;
            }
            return "\r\nEtapa: " + descripcion;
        }
        
    }
}
