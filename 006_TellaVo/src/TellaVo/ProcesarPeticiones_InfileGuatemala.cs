/*
 * Certifies a Guatemalan tax document through Infile's REST services and keeps the result in a
 * local store for later queries. CargarDocumentoEmision reads credentials, environment and log
 * settings from the additional-parameters XML and base64-encodes the transformed XML.
 * GetCertificado has that signed, and the signed document is then posted as JSON to the emission
 * endpoint. The JSON reply is rebuilt as an XML fragment wrapped in Response. When a uuid comes
 * back, SendRespuesta saves the fragment keyed by it, and ConsultarDocumentos later reads it back
 * through GetRespuesta. GuardarLog and RutaLog are plain statics shared by all threads; each
 * emission call sets them and GetCertificado reads them.
 */
using System;
using TellaVo.Clases;
using System.Xml;
using RestSharp;
using System.Configuration;
using System.Net;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;
using System.IO;
using TellaVo.Utilities;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Linq;

namespace TellaVo
{
    public class ProcesarPeticiones_InfileGuatemala
    {
        /// <summary>
        /// These are not thread-static, so concurrent emission calls overwrite each other's values.
        /// </summary>
        static Boolean GuardarLog;
        static String RutaLog;

        private const string NODO_USUARIO = "parametros_adicionales/username";
        private const string NODO_USUARIO_DEFAULT = "";
        private const string NODO_PASSWORD = "parametros_adicionales/password";
        private const string NODO_ENVIRONMENT_URL = "parametros_adicionales/environment_url";
        private const string NODO_DIR_CERTIFICADO = "parametros_adicionales/dir_certificado";
        private const string NODO_PASSWORD_CERTIFICADO = "parametros_adicionales/password_certificado";
        private const string NODO_GUARDAR_LOG = "parametros_adicionales/guardar_log";
        private const string NODO_RUTA_LOG = "parametros_adicionales/ruta_log";
        private const string NODO_ENVIRONMENT_DEFAULT = "PRUEBAS";
        /// <summary>
        /// Attribute paths. The prefix and the numeracion_erp value form both the request's
        /// identificador header and the stored Documento key.
        /// </summary>
        private const string NODO_PREFIJO = "Facture/documento/encabezado/numero_documento/@numeracion_prefijo";
        private const string NODO_NUMERO_DOCUMENTO = "Facture/documento/encabezado/numero_documento/@numeracion_erp";
        /// <summary>
        /// ConsultarDocumentos reads this code and matches it against the LDF column, where
        /// SendRespuesta stores the uuid.
        /// </summary>
        private const string NODO_ID = "Listar/code";

        /// <summary>
        /// These names are shared by FormatDT, SendRespuesta and GetRespuesta, so the column names
        /// must match in all three.
        /// </summary>
        private static string NameDB = "InfileGatemala.db";
        private static string Documento = "Documento";
        private static string Mensaje = "Mensaje";
        private static string Serie = "Serie";
        private static string LDF = "LDF";

        public static string CargarDocumentoEmision(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile ClsXmlParametros = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                ClsXMLFile ClsXmlRequest = new ClsXMLFile(_Request.Xml_peticion);
                String serie = "";
                String uuid = "";

                String Prefijo = ClsXmlRequest.GetValueNodo(NODO_PREFIJO, string.Empty);
                String NumeroDocumento = ClsXmlRequest.GetValueNodo(NODO_NUMERO_DOCUMENTO, string.Empty);

                XmlDocument XmlParametrosAdicionales = new XmlDocument();
                XmlParametrosAdicionales.LoadXml(_Request.Xml_parametros_adicionales);

                String RequestUserName = ClsXmlParametros.GetValueNodo(NODO_USUARIO, NODO_USUARIO_DEFAULT);
                // Read through XmlDocument instead of ClsXMLFile, with InnerText used as it is. A
                // missing node gives an empty string, which fails the check just below.
                String RequestPassword = XmlParametrosAdicionales.SelectSingleNode(NODO_PASSWORD) != null ? XmlParametrosAdicionales.SelectSingleNode(NODO_PASSWORD).InnerText : string.Empty;
                String EnvironmentURL = ClsXmlParametros.GetValueNodo(NODO_ENVIRONMENT_URL, NODO_ENVIRONMENT_DEFAULT);
                String DirCertificado = ClsXmlParametros.GetValueNodo(NODO_DIR_CERTIFICADO, "");
                string PasswordCertificado = ClsXmlParametros.GetValueNodo(NODO_PASSWORD_CERTIFICADO, "");
                string GuardarLogValue = ClsXmlParametros.GetValueNodo(NODO_GUARDAR_LOG, "0");
                RutaLog = ClsXmlParametros.GetValueNodo(NODO_RUTA_LOG, "");

                if (string.IsNullOrEmpty(RequestUserName) || string.IsNullOrEmpty(RequestPassword))
                {
                    throw new Exception("Debe establecer el Username y el Password.");
                }

                if (string.IsNullOrEmpty(PasswordCertificado))
                {
                    throw new Exception("Debe establecer el Password del certificado.");
                }

                // The certificate password arrives encoded in the parameters. The decoded value is
                // what GetCertificado sends as llave in the signing body.
                PasswordCertificado = IniCryptClass.Decode(PasswordCertificado);

                EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? NODO_ENVIRONMENT_DEFAULT : EnvironmentURL;
                // Case-insensitive through ToUpper. Anything other than PRODUCCION or PRUEBAS
                // throws a FileNotFoundException.
                if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != NODO_ENVIRONMENT_DEFAULT)
                {
                    throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
                }

                // An empty value counts as "0". Anything other than exactly "1" or "0" throws.
                GuardarLogValue = string.IsNullOrEmpty(GuardarLogValue) ? "0" : GuardarLogValue;
                if (!GuardarLogValue.Equals("1") && !GuardarLogValue.Equals("0"))
                {
                    throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
                }

                // The log folder is created only when logging is requested and a path is given.
                if (Convert.ToBoolean(Convert.ToInt32(GuardarLogValue)) && !string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
                {
                    Directory.CreateDirectory(RutaLog);
                }
                // Example: guardar_log "1" with an empty ruta_log gives false, so nothing is
                // logged.
                GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(GuardarLogValue)) : false;

                //Definir URLs de Infile
                String InfileEmisionUrl = EnvironmentURL.ToUpper().Equals("PRODUCCION") ?
                                    ConfigurationManager.AppSettings["InFile_Prod"] :
                                    ConfigurationManager.AppSettings["InFile_Test"];

                // This body is serialized to JSON with nit_emisor, correo_copia and xml_dte.
                // correo_copia holds every To address joined with commas.
                RequestShema requestInfile = new RequestShema();
                requestInfile.nit_emisor = ClsXmlRequest.GetValueNodo("Facture/documento/encabezado/emisor/@numero_identificacion", "");
                requestInfile.correo_copia = ClsXmlRequest.GetValuesNodo("Facture/documento/preferencias_notificacion/destinatarios/Tos/To", ',', "");

                // The transformed XML is encoded as UTF-8 bytes and then base64, which is the form
                // the signing service receives as archivo.
                String XmlRequest = Convert.ToBase64String(Encoding.UTF8.GetBytes(_Request.Xml_peticion_transformado));

                // The variable named NIT holds the numeracion_erp attribute. Example: prefix "A"
                // and number "123" give the identifier "A123".
                string NIT = ClsXmlRequest.GetValueNodo(NODO_NUMERO_DOCUMENTO, "");
                string PrefijoDocumento = ClsXmlRequest.GetValueNodo(NODO_PREFIJO, "");
                String NumeroIdentificador = PrefijoDocumento + NIT;
                // Returns the signed document in base64, or throws an ArgumentException when
                // signing fails. It replaces the unsigned payload.
                XmlRequest = GetCertificado(RequestUserName, PasswordCertificado, XmlRequest, RequestPassword, NumeroIdentificador);

                requestInfile.xml_dte = XmlRequest;

                String requestInfileString = JsonConvert.SerializeObject(requestInfile);

                //Call Infile webservice
                var client = new RestClient(InfileEmisionUrl);
                RestRequest request = new RestRequest(Method.POST);

                // The account password goes in the llave header, and the prefix plus number goes
                // in identificador.
                request.AddHeader("usuario", RequestUserName);
                request.AddHeader("llave", RequestPassword);
                request.AddHeader("identificador", NumeroIdentificador);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/json");
                request.AddParameter("application/json", requestInfileString, ParameterType.RequestBody);

                // The logged copy masks llave and uses the issuer NIT as identificador, so it does
                // not match the headers actually sent.
                if (GuardarLog)
                {
                    RestRequest requestLog = new RestRequest(Method.POST);
                    requestLog.AddHeader("usuario", RequestUserName);
                    requestLog.AddHeader("llave", "***************");
                    requestLog.AddHeader("identificador", requestInfile.nit_emisor);
                    requestLog.AddHeader("cache-control", "no-cache");
                    requestLog.AddHeader("content-type", "application/json");
                    requestLog.AddParameter("application/json", requestInfileString, ParameterType.RequestBody);

                    Helper_FactureColombia.GuardarLog(RutaLog, requestLog, InfileEmisionUrl);
                    request.Parameters.RemoveAt(3);
                }
                // RestSharp does not throw on HTTP error codes. A transport failure gives status
                // code 0, which falls to the default branch.
                IRestResponse response = client.Execute(request);

                String Response = "";
                String ResponseString = "";
                ResponseString = response.Content;
                if (GuardarLog)
                {
                    Log.CreateLog("Respuesta Infile" + ResponseString, false, "", true, "log");
                }
                JObject ResponseJson;

                // Only the OK branch with a resultado field sets uuid, so every other path skips
                // storing the reply.
                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        ResponseJson = JObject.Parse(ResponseString);
                        // resultado true maps to result_code 11 and false to 99. A resultado that
                        // is not a boolean makes the cast throw.
                        if (ResponseJson["resultado"] != null)
                        {
                            string _ResultCode = "";
                            if ((bool)ResponseJson["resultado"])
                                _ResultCode = "11";
                            else
                                _ResultCode = "99";
                            // The sent XML is wrapped in CDATA so that it stays text inside the
                            // fragment. control_emision must be present, or indexing into it
                            // throws.
                            Response = "<request_send><![CDATA[" + _Request.Xml_peticion_transformado + "]]></request_send>" +
                                "<result_code>" + _ResultCode + "</result_code>" +
                                string.Format("<resultado>{0}</resultado>", ResponseJson["resultado"]) +
                                string.Format("<fecha>{0}</fecha>", ResponseJson["fecha"]) +
                                string.Format("<origen>{0}</origen>", ResponseJson["origen"]) +
                                string.Format("<descripcion>{0}</descripcion>", ResponseJson["descripcion"]) +
                                string.Format("<control_emision><Saldo>{0}</Saldo><Credito>{1}</Credito></control_emision>",
                                                  ResponseJson["control_emision"]["Saldo"], ResponseJson["control_emision"]["Credito"]) +
                                string.Format("<alertas_infile>{0}</alertas_infile>", ResponseJson["alertas_infile"]) +
                                "<descripcion_alertas_infile>";


                            // Count enumerates the array's children. A missing
                            // descripcion_alertas_infile makes it throw, and the outer catch
                            // rethrows that.
                            int CantidadAlertasInfile = ResponseJson["descripcion_alertas_infile"].Count();
                            for (int i = 0; i < CantidadAlertasInfile; i++)
                            {
                                Response += string.Format("<descripcion_alerta_infile>{0}</descripcion_alerta_infile>", ResponseJson["descripcion_alertas_infile"][i]);
                            }

                            Response += "</descripcion_alertas_infile>" +
                                string.Format("<alertas_sat>{0}</alertas_sat>", ResponseJson["alertas_sat"]) +
                                "<descripcion_alertas_sat>";

                            int CantidadAlertasSAT = ResponseJson["descripcion_alertas_sat"].Count();
                            for (int i = 0; i < CantidadAlertasSAT; i++)
                            {
                                Response += string.Format("<descripcion_alerta_sat>{0}</descripcion_alerta_sat>", ResponseJson["descripcion_alertas_sat"][i]);
                            }

                            int CantidadErrores = (int)ResponseJson["cantidad_errores"];
                            Response += "</descripcion_alertas_sat>" +
                                                string.Format("<cantidad_errores>{0}</cantidad_errores>", CantidadErrores) +
                                            "<descripcion_errores>";
                            int numerrores = 0;
                            string mensajediv = "";
                            // Each error entry is handled by shape. A value with no children is
                            // written and ends the loop. An object contributes its mensaje_error.
                            // An array contributes each element whose text has "}" after its first
                            // character. Example: ["x"] writes one descripcion_error "x" and
                            // stops.
                            for (int i = 0; i < ResponseJson["descripcion_errores"].Count(); i++)
                            {
                                numerrores = ResponseJson["descripcion_errores"][i].Count();
                                if (numerrores == 0)
                                {
                                    Response += string.Format("<descripcion_error>{0}</descripcion_error>", ResponseJson["descripcion_errores"][i]);
                                    break;
                                }
                                else
                                {
                                    if (ResponseJson["descripcion_errores"][i].Type == JTokenType.Object)
                                    {
                                        mensajediv = ResponseJson["descripcion_errores"][i]["mensaje_error"].ToString();
                                        Response += "<descripcion_error>" + mensajediv + "</descripcion_error>";
                                    }
                                    else
                                    {
                                        for (int j = 0; j < numerrores; j++)
                                        {
                                            mensajediv = ResponseJson["descripcion_errores"][i][j].ToString();
                                            if (mensajediv.IndexOf("}") > 0)
                                            {
                                                Response += "<descripcion_error>" + mensajediv + "</descripcion_error>";
                                            }
                                        }
                                    }

                                }

                            }
                            // serie and uuid must be in the reply, or ToString on a missing token
                            // throws. uuid later becomes the storage key.
                            serie = ResponseJson["serie"].ToString();
                            uuid = ResponseJson["uuid"].ToString();
                            // uuid, serie and numero appear both inside informacion_adicional and
                            // at the top level, and the raw reply is kept in CDATA.
                            Response += "</descripcion_errores><informacion_adicional>" +
                                        string.Format("<fecha>{0}</fecha>", ResponseJson["fecha"]) +
                                        string.Format("<transaccion>{0}</transaccion>", ResponseJson["informacion_adicional"]) +
                                        "<uuid>" + uuid + "</uuid>" +
                                        "<serie>" + serie + "</serie>" +
                                        string.Format("<numero>{0}</numero>", ResponseJson["numero"]) +
                                    "</informacion_adicional>" +
                                    "<uuid>" + uuid + "</uuid>" +
                                    "<serie>" + serie + "</serie>" +
                                    string.Format("<numero>{0}</numero>", ResponseJson["numero"]) +
                                    string.Format("<xml_certificado>{0}</xml_certificado>", ResponseJson["xml_certificado"]) +
                                    "<response_json><![CDATA[" + ResponseString + "]]></response_json>";

                            if (GuardarLog)
                            {
                                Log.CreateLog("Respuesta Servicio" + Response, false, "", true, "log");
                            }
                        }

                        else
                        {

                            // For OK without resultado, a message is set only when the body echoes
                            // the request. Otherwise Response stays empty and becomes
                            // "<Response></Response>".
                            if (requestInfileString.Trim() == ResponseString.Trim())
                            {
                                Response = "<statusCode>" + HttpStatusCode.InternalServerError.ToString() + "</statusCode><mensaje>El Xml de Respuesta es igual al Xml de Petición: " + requestInfileString + "</mensaje>";
                            }
                        }
                        break;
                    // A 502 from Infile is reported under the InternalServerError name in
                    // statusCode.
                    case HttpStatusCode.BadGateway:
                        Response = "<statusCode>" + HttpStatusCode.InternalServerError.ToString() + "</statusCode><mensaje>Error 502: El servidor[InFile] no pudo procesar la petición</mensaje>";
                        break;
                    case HttpStatusCode.InternalServerError:
                        if (requestInfileString.Trim() == ResponseString.Trim())
                        {
                            Response = "<statusCode>" + HttpStatusCode.InternalServerError.ToString() + "</statusCode><mensaje>El Xml de Respuesta es igual al Xml de Petición: " + requestInfileString + "</mensaje>";
                        }
                        else
                            Response = "<statusCode>" + HttpStatusCode.InternalServerError.ToString() + "</statusCode><mensaje><![CDATA[" + ResponseString + "]]></mensaje>";
                        break;
                    default:
                        // 522 is not a member of HttpStatusCode, so its ToString yields the number
                        // as text.
                        if (response.StatusCode.ToString() == "522")
                        {
                            Response = "<statusCode>" + HttpStatusCode.InternalServerError.ToString() + "-Error 522. Connection timed out</statusCode><mensaje><![CDATA[" + ResponseString + "]]></mensaje>";
                        }
                        else
                        if (requestInfileString.Trim() == ResponseString.Trim())
                        {
                            Response = "<statusCode>" + HttpStatusCode.InternalServerError.ToString() + "</statusCode><mensaje>El Xml de Respuesta es igual al Xml de Petición: " + requestInfileString + "</mensaje>";
                        }
                        else
                            Response = "<statusCode>" + HttpStatusCode.InternalServerError.ToString() + "</statusCode><mensaje><![CDATA[" + ResponseString + "]]></mensaje>";

                        if (GuardarLog)
                        {
                            Log.CreateLog("Respuesta Servicio" + Response, false, "", true, "log");
                        }
                        break;
                }

                // After this wrap Response is never empty, so the error-dictionary step below runs
                // on every reply.
                Response = "<Response>" + Response + "</Response>";

                if (GuardarLog)
                {
                    Log.CreateLog("Response Servicio 1 " + Response, false, "", true, "log");
                }

                // Only a certified reply with a uuid is saved. The stored text is the wrapped
                // fragment from before dictionary formatting.
                if (!uuid.Equals(string.Empty))
                {
                    if (GuardarLog)
                    {
                        Log.CreateLog("entrando a ldf vacio", false, "", true, "log");
                    }
                    // Prefix, number and uuid map to fuente, documento and ldf.
                    SendRespuesta(Prefijo, NumeroDocumento, uuid, Response);
                    if (GuardarLog)
                    {
                        Log.CreateLog("saliendo a ldf vacio", false, "", true, "log");
                    }
                }

                if (!Response.Equals(string.Empty))
                {
                    // The reply passes through the named error dictionary, and the returned text
                    // replaces it.
                    Response = Tools_DiccionarioErrores.FomatoError("Diccionario InFile Guatemala.xml", Response);
                }

                if (GuardarLog)
                {
                    Log.CreateLog("Response Servicio 2 " + Response, false, "", true, "log");
                }

                return Response;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the exception type and stack trace are lost.
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Posts to the InFile_Firma URL. The JSON body, built by string concatenation, carries
        /// alias = usuario, llave = the decoded certificate password, archivo = the base64 XML and
        /// es_anulacion N. The llave header carries the account password instead. The archivo value
        /// is returned when resultado reads TRUE; otherwise it throws with code GC01 for a refused
        /// signature or GC02 for a non-200 status. requestLogString is the same body with llave
        /// masked, for logs only.
        /// </summary>
        private static string GetCertificado(string usuario, string password, string base64Xml, string llaveHeader, string NIT)
        {

            string resultado = "";
            string descripcion = "";
            string InfileFirmaUrl = ConfigurationManager.AppSettings["InFile_Firma"];

            string requestInfileCertificadoString = "{\"codigo\":\"0\", \"alias\":\"" + usuario + "\", \"llave\":\"" + password + "\", \"archivo\":\"" + base64Xml + "\", \"es_anulacion\": \"N\"}";
            string requestLogString = "{\"codigo\":\"0\", \"alias\":\"" + usuario + "\", \"llave\":\"***************\", \"archivo\":\"" + base64Xml + "\", \"es_anulacion\": \"N\"}";
            var _client = new RestClient(InfileFirmaUrl);

            RestRequest _request = new RestRequest(Method.POST);
            _request.AddHeader("usuario", usuario);
            _request.AddHeader("llave", llaveHeader);
            _request.AddHeader("identificador", NIT);
            _request.AddHeader("cache-control", "no-cache");
            _request.AddHeader("content-type", "application/json");
            _request.AddParameter("application/json", requestInfileCertificadoString, ParameterType.RequestBody);

            IRestResponse response = _client.Execute(_request);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                string responseString = response.Content;
                JObject _responseInfileCertificadoJson = JObject.Parse(responseString);
                // The JSON boolean true prints as "True", so it is uppercased before it is
                // compared with "TRUE".
                if (_responseInfileCertificadoJson["resultado"].ToString().ToUpper().Equals("TRUE"))
                {
                    resultado = _responseInfileCertificadoJson["resultado"].ToString();
                    string certificadoBase64 = _responseInfileCertificadoJson["archivo"].ToString();
                    return certificadoBase64;
                }
                else
                {
                    string descripcionError = _responseInfileCertificadoJson["descripcion"].ToString();
                    descripcion = "GC01 - Error al generar la frma del documento - " + descripcionError + " - Response: " + responseString + " - Request: " + requestLogString;
                    if (GuardarLog)
                    {
                        Helper_FactureColombia.GuardarLog(RutaLog, descripcion, InfileFirmaUrl);
                    }
                    throw new ArgumentException(descripcion);
                }
            }
            else
            {
                descripcion = "GC02 - Error al generar la frma del documento - " + response.ErrorMessage;
                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(RutaLog, descripcion + " - Request: " + requestLogString, InfileFirmaUrl);
                }
                throw new ArgumentException(descripcion);
            }
        }

        /// <summary>
        /// Looks up a stored reply by the code in Listar/code, which matches the uuid saved under
        /// LDF.
        /// </summary>
        public static String ConsultarDocumentos(SoapRequest _Request)
        {
            ClsXMLFile ClsXmlRequest = new ClsXMLFile(_Request.Xml_peticion);
            String Id = ClsXmlRequest.GetValueNodo(NODO_ID, string.Empty);
            String Response = GetRespuesta(Id);

            return Response;
        }

        /// <summary>
        /// Whether the file exists is only recorded for the error message; the load is attempted
        /// either way. MachineKeySet, Exportable and PersistKeySet put the key in the machine
        /// store, allow its export and keep it after the object is disposed. On failure the path,
        /// the existence flag, the stack trace and the inner exception are all put into one
        /// message.
        /// </summary>
        public static X509Certificate2 ObtieneCertificadoDesdeArchivo(string argArchivo)
        {
            X509Certificate2 Cert = new X509Certificate2();
            bool ExisteArchivo = false;
            try
            {
                if (File.Exists(argArchivo))
                {
                    ExisteArchivo = true;

                }

                X509Certificate2 MiCert = new X509Certificate2(argArchivo, "CERT_PASSWORD_PLACEHOLDER", X509KeyStorageFlags.MachineKeySet |
                                 X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                return MiCert;
            }
            catch (Exception ex)
            {
                throw new Exception("Archivo validado ruta existencia= " + ExisteArchivo.ToString() + ", Archivo=" + argArchivo + ", Excepcion=" + ex.Message +
                                           ", Traze=" + ex.StackTrace + ", Inner=" + ex.InnerException);
            }
        }

        /// <summary>
        /// Loads the stored rows into the FormatDT schema, appends one row and passes the whole
        /// table to AddData. Example: fuente "A" and documento "123" give Documento "A-123". Serie
        /// is left empty.
        /// </summary>
        public static void SendRespuesta(string fuente, string documento, string ldf, string mensaje)
        {
            DataTable _DataTable = FormatDT();
            _DataTable = Tools_PersistenciaDatos.GetDataDt(NameDB, _DataTable);
            DataRow _DataRow = _DataTable.Rows.Add();

            _DataRow[Documento] = fuente + "-" + documento;
            _DataRow[LDF] = ldf;
            _DataRow[Mensaje] = mensaje;

            Tools_PersistenciaDatos.AddData(NameDB, _DataTable);
        }

        /// <summary>
        /// Returns the Mensaje of the row whose LDF matches. Only an empty string triggers the
        /// not-found reply.
        /// </summary>
        public static String GetRespuesta(string ldf)
        {
            String response = Tools_PersistenciaDatos.GetDataXml(NameDB, LDF, ldf, Mensaje);

            if (response == "")
            {
                response = responseDocumentNotFound();
            }

            return response;
        }

        /// <summary>
        /// Mirrors the success layout with empty fields, result_code 99 and resultado False, so
        /// callers can parse both replies the same way.
        /// </summary>
        private static string responseDocumentNotFound()
        {
            return "<Response>" +
                            "<request_send></request_send>" +
                            "<result_code>99</result_code>" +
                            "<resultado>False</resultado>" +
                            "<fecha></fecha>" +
                            "<origen></origen>" +
                            "<descripcion>No se encontró el documento en la base local, por favor consulte la información del documento en el portal electrónico</descripcion>" +
                            "<control_emision><Saldo></Saldo><Credito/></control_emision>" +
                            "<alertas_infile></alertas_infile>" +
                            "<descripcion_alertas_infile/>" +
                            "<alertas_sat></alertas_sat>" +
                            "<descripcion_alertas_sat/>" +
                            "<cantidad_errores></cantidad_errores>" +
                            "<descripcion_errores/>" +
                            "<informacion_adicional>" +
                            "<transaccion></transaccion>" +
                            "</informacion_adicional>" +
                            "<uuid></uuid>" +
                            "<serie></serie>" +
                            "<numero></numero>" +
                            "<xml_certificado></xml_certificado>" +
                            "<response_json></response_json>" +
                            "</Response>";
        }

        /// <summary>
        /// Builds four columns with the default string type: Documento, Serie, Mensaje and LDF.
        /// </summary>
        private static DataTable FormatDT()
        {
            DataTable objDt = new DataTable("InfileDT");
            DataColumn objColumn = new DataColumn();

            objColumn.ColumnName = Documento;
            objDt.Columns.Add(objColumn);

            objColumn = new DataColumn();
            objColumn.ColumnName = Serie;
            objDt.Columns.Add(objColumn);

            objColumn = new DataColumn();
            objColumn.ColumnName = Mensaje;
            objDt.Columns.Add(objColumn);

            objColumn = new DataColumn();
            objColumn.ColumnName = LDF;
            objDt.Columns.Add(objColumn);

            return objDt;
        }
    }
}
