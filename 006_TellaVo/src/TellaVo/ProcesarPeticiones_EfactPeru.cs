/*
 * Sends documents to the Efact REST service through folders and HTTP. For an emission,
 * CargarDocumentoEmision writes the request's CSV text into an input folder for the document type.
 * getState then polls the matching out and err folders for a result, and when an XML file appears
 * in out it is posted through SendDocument, which first gets a Bearer token from GetToken.
 * AnularDocumento writes a cancellation CSV and posts it at once, and ConsultarDocumento queries a
 * stored result by URL, saving Xml or Pdf replies to disk. These three entry points first run
 * InicializarParametros, because the URL helpers read the per-thread Servicio key it sets.
 */
using RestSharp;
using System;
using System.Net;
using System.Xml;
using TellaVo.Clases;
using TellaVo._Code.Universal.FacturadorUniversal;
using Newtonsoft.Json.Linq;
using System.Security.Permissions;
using System.IO;
using System.Configuration;
using Newtonsoft.Json;
using System.Text;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;

namespace TellaVo
{
    /// <summary>
    /// Talks to the Efact REST service through files. A request is written as CSV into an input
    /// folder, and its result is picked up from per-type out or err folders. Settings are
    /// per-thread static fields set by InicializarParametros, so they hold what the latest request
    /// on the thread set. The public entry points that use them call it first.
    /// </summary>
    public class ProcesarPeticiones_EfactPeru
    {
        //CONSTANTES
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string BUSCAR_DOCUMENTO = "BUSCAR_DOCUMENTO";
        private const string PRODUCCION = "PRODUCCION";
        private const string PRUEBAS = "PRUEBAS";
        /// <summary>
        /// These are names of AppSettings keys, not URLs: InicializarParametros stores one of them
        /// in Servicio, and the base URL is read from that key.
        /// </summary>
        private const string URLPRODUCCION = "Efact_Produccion";
        private const string URLTEST = "Efact_Test";
        /// <summary>
        /// Only InicializarParametros sets this field; as a ThreadStatic field it is null on a
        /// thread where that has not run, so the URL helpers must run after it on the same thread.
        /// </summary>
        [ThreadStatic] private static string Servicio; //URLTEST ó URLPRODUCCION
        /// <summary>
        /// This is the base URL of the chosen environment; GetUrlMethod assigns it again from
        /// Servicio on each call.
        /// </summary>
        [ThreadStatic] private static string URL_EFACT;
        [ThreadStatic] private static string EnvironmentURL;
        [ThreadStatic] private static string RutaLog;
        [ThreadStatic] private static bool GuardarLog;

        /// <summary>
        /// Reads settings from the request's parametros_adicionales XML into the thread-static
        /// fields. Missing values default to guardar_log "0" and environment "Pruebas". A
        /// guardar_log other than 1 or 0, or an environment other than PRODUCCION or PRUEBAS in any
        /// letter case, throws before Servicio and URL_EFACT change.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile objXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            string _GuardarLog = objXMLFile.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = objXMLFile.GetValueNodo("parametros_adicionales/ruta_log", "");
            EnvironmentURL = objXMLFile.GetValueNodo("parametros_adicionales/environment_url", "Pruebas");

            // An empty node value counts as "0", so only a value that is present but different
            // fails the check below.
            _GuardarLog = string.IsNullOrEmpty(_GuardarLog) ? "0" : _GuardarLog;
            if (!_GuardarLog.Equals("1") && !_GuardarLog.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }
            // A given log folder is created right away, even when logging ends up off.
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }
            // Logging is on only with both a folder and "1"; for example, guardar_log "1" with no
            // ruta_log gives false.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(_GuardarLog)) : false;
            // The comparison goes through ToUpper, so "Pruebas" and "pruebas" both pass; an empty
            // value becomes PRUEBAS.
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? PRUEBAS : EnvironmentURL;
            if (EnvironmentURL.ToUpper() != PRODUCCION && EnvironmentURL.ToUpper() != PRUEBAS)
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
            // Only PRODUCCION selects the production key; PRUEBAS selects the test key.
            Servicio = EnvironmentURL.ToUpper().Equals(PRODUCCION) ? URLPRODUCCION : URLTEST;
            URL_EFACT = ConfigurationManager.AppSettings[Servicio];
        }

        /// <summary>
        /// Returns the name unchanged if it is a plain file name. It rejects null, empty, "." and
        /// "..", and any name holding a character from Path.GetInvalidFileNameChars, which includes
        /// the path separators, so the name cannot point outside the folder it is joined to.
        /// </summary>
        private static string ValidarNombreArchivo(string nombre)
        {
            if (string.IsNullOrEmpty(nombre) || nombre.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || nombre == "." || nombre == "..")
            {
                throw new ArgumentException("El nombre de archivo '" + nombre + "' no es válido");
            }
            return nombre;
        }

        /// <summary>
        /// Emits one document and returns the response XML built by
        /// ResponseXml.GetXmlResponseEmision. The file name comes from the request XML and the CSV
        /// body from Xml_peticion_transformado; after the CSV is written, the outcome depends on
        /// the folder in which getState finds a result. Any failure is logged with its inner
        /// exception and rethrown as an ArgumentException holding the message plus ", Cargar
        /// Documento".
        /// </summary>
        public static string CargarDocumentoEmision(SoapRequest _Request)
        {
            Clases.Log.Info("LoogerError", "Inicio Envio de Documento");
            try
            {
                string Version = "";
                string MensajeRespuesta = "";
                InicializarParametros(_Request);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(_Request.Xml_peticion);
                XmlNodeList _xml_pet_emisor = xmlDoc.GetElementsByTagName("emisor");
                string RucEmisor = "";
                string TypoDoc = "";
                string SerieDoc = "";
                string NumeroDoc = "";
                string NombreDoc = "";
                // Without an emisor element the request has the retention layout, read from
                // infoProveedor and infoRetencionCRE, and its name has no number part.
                if (_xml_pet_emisor.Count == 0)
                {
                    RucEmisor = xmlDoc.SelectSingleNode(@"Facture/documento/encabezado/infoProveedor/NumeroRUC").InnerText;
                    TypoDoc = xmlDoc.SelectSingleNode(@"Facture/documento/infoRetencionCRE/TipoDocumento").InnerText;
                    SerieDoc = xmlDoc.SelectSingleNode(@"Facture/documento/infoRetencionCRE/SerieDocumento").InnerText;

                    // For example, RUC 20100000001, type 20 and serie R001 give
                    // "20100000001-20-R001.csv".
                    NombreDoc = RucEmisor + "-" + TypoDoc + "-" + SerieDoc + ".csv";
                }
                else
                {
                    RucEmisor = xmlDoc.SelectSingleNode(@"Facture/documento/encabezado/emisor/@numero_identificacion").InnerText;
                    TypoDoc = xmlDoc.SelectSingleNode(@"Facture/documento/encabezado/clasificacion/@tipo_documento_equivalente").InnerText;
                    SerieDoc = xmlDoc.SelectSingleNode(@"Facture/documento/encabezado_personalizado/informacion_adicional[@id='Serie']/@valor").InnerText;
                    NumeroDoc = xmlDoc.SelectSingleNode(@"Facture/documento/encabezado/numero_documento/@numeracion_erp").InnerText;

                    // Version is still empty here, so RUC R, type "01", serie "F001" and number
                    // "45" give "R-01-F001-45.csv", while type "Baja" gives "R--F001-45.csv".
                    NombreDoc = TypoDoc == "Baja" ? RucEmisor + "-" + Version + "-" + SerieDoc + "-" + NumeroDoc + ".csv" : RucEmisor + "-" + TypoDoc + "-" + Version + SerieDoc + "-" + NumeroDoc + ".csv";
                }

                // The name is checked only after it is built, so a bad character in any of the XML
                // fields rejects the whole request.
                NombreDoc = ValidarNombreArchivo(NombreDoc);

                string RespuestaXml = "";
                string CodRespuesta = "";

                string path_in = ConfigurationManager.AppSettings["EfactPeru_PathIn"];
                // Appends the type subfolder; type "01", for example, adds "invoice\". The
                // configured folder must end with a separator because GetUrlFile concatenates
                // plainly.
                path_in = GetUrlFile(path_in, TypoDoc);
                //Se reemplazan las comillas dobles por comillas simples
                string _xml_pet_transformado = _Request.Xml_peticion_transformado.Replace("<Efactcsv>", "").Replace("</Efactcsv>", "");
                // Each double quote becomes two single quotes before the CSV is written as UTF
                // text.
                _xml_pet_transformado = _xml_pet_transformado.Replace("\"", "''");
                Helper_FacturadorUniversal.Escribir_archivoUTF(path_in, NombreDoc, _xml_pet_transformado);

                // Blocks for about two seconds while it waits for a result. path_in now holds the
                // out XML path, the err CSV path, or a message that matches neither branch below,
                // which leaves RespuestaXml empty.
                path_in = getState(_Request, NombreDoc);
                IRestResponse respuesta = null;
                string PdfB64 = "";
                string CodBar = "";
                // Detection relies on the configured out and err folders containing "\out\" and
                // "\err\" segments.
                if (path_in.Contains(@"\out\"))
                {
                    //Proceso de envio de doc a EFACT
                    respuesta = SendDocument(_Request, path_in);
                    // Both companion files sit beside the out XML: for "X.csv", "...\X.xml"
                    // becomes "...\XCodBar.png" and "...\XCodBar.txt". A missing file throws and
                    // ends the request in the catch.
                    string Pdfpth = path_in.Replace(NombreDoc.Replace(".csv", ".xml"), NombreDoc.Replace(".csv", "CodBar.png"));
                    string CodBarpth = path_in.Replace(NombreDoc.Replace(".csv", ".xml"), NombreDoc.Replace(".csv", "CodBar.txt"));
                    PdfB64 = ConvertB64(Pdfpth, 2);
                    CodBar = System.IO.File.ReadAllText(CodBarpth, System.Text.Encoding.Default);
                    string Response = respuesta.Content;
                    JObject x = null;
                    x = JObject.Parse(Response);
                    CodRespuesta = x["code"].ToString();
                    // Efact code "0" maps to "00" and any other code to "99"; the HTTP status
                    // separately decides the "true"/"false" flag passed first.
                    if (CodRespuesta == "0")
                    {
                        CodRespuesta = "00";
                        string MsgRespuesta = x["description"].ToString();
                        // The success message packs four fields joined by '|', for example
                        // "Cdr|text|X.csv|01".
                        MensajeRespuesta = "Cdr|" + MsgRespuesta + "|" + NombreDoc + "|" + TypoDoc;
                        Version = (respuesta.StatusCode.ToString().Equals("OK")) ? "true" : "false";
                        RespuestaXml = ResponseXml.GetXmlResponseEmision(Version, CodRespuesta, MensajeRespuesta, "", NombreDoc.Replace(".csv", ".xml"), _Request.Xml_peticion_transformado, "", MsgRespuesta, "", CodBar, "");
                    }
                    else
                    {
                        MensajeRespuesta = x["description"].ToString();
                        Version = (respuesta.StatusCode.ToString().Equals("OK")) ? "true" : "false";
                        CodRespuesta = "99";
                        RespuestaXml = ResponseXml.GetXmlResponseEmision(Version, CodRespuesta, "", MensajeRespuesta, NombreDoc.Replace(".csv", ".xml"), _Request.Xml_peticion_transformado, "", "", "", CodBar, "");
                    }
                }
                else if (path_in.Contains(@"\err\"))
                {
                    // The error detail is read from a sibling file: "...\err\invoice\X.csv"
                    // becomes "...\err\invoice\Xmsj.txt".
                    path_in = path_in.Replace(".csv", "msj.txt");
                    string HashText = System.IO.File.ReadAllText(path_in, System.Text.Encoding.Default);
                    Version = "false";
                    CodRespuesta = "99";
                    RespuestaXml = ResponseXml.GetXmlResponseEmision(Version, CodRespuesta, MensajeRespuesta, HashText, NombreDoc.Replace(".csv", ".xml"), _Request.Xml_peticion_transformado, "", "", "", "", "");
                }
                string HostName = System.Net.Dns.GetHostName();
                Clases.Log.Debug("LoggerDebug", "Respuesta Insert " + HostName + RespuestaXml);

                return RespuestaXml;
            }
            catch (Exception ex)
            {
                // Only the inner exception is logged, and it is null for exceptions that have no
                // inner one.
                Clases.Log.Error("LoogerError", "Error Envio del Documento", ex.InnerException);
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Posts the file at rutaArchivo as multipart field "file" to the Document URL with a fresh
        /// Bearer token from GetToken. Callers parse the JSON Content themselves. Exceptions thrown
        /// here, such as token errors from GetToken, come back as an ArgumentException with ",
        /// Cargar Documento" appended.
        /// </summary>
        public static IRestResponse SendDocument(SoapRequest _Request, string rutaArchivo)
        {
            try
            {
                string token = GetToken(_Request);
                string url = GetUrlMethod("Document");
                RestClient cliente = new RestClient(url);
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", token);
                request.AddFile("file", rutaArchivo);
                IRestResponse respuesta = cliente.Execute(request);
                return respuesta;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
            
        }

        /// <summary>
        /// Cancels a document: it writes the CSV to the EfactPeru_PathBaja folder as
        /// RUC-identificador.csv and posts that file at once, with no wait on the out or err
        /// folders. The JSON reply is mapped as in emission: code "0" becomes "00" with a "Cdr|"
        /// message, and anything else becomes "99".
        /// </summary>
        public static string AnularDocumento(SoapRequest _Request)
        {
            try
            {
                string MensajeRespuesta = "";
                InicializarParametros(_Request);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(_Request.Xml_peticion);
                string RucEmisor = xmlDoc.SelectSingleNode(@"Facture/documento/encabezado/emisor/@numero_identificacion").InnerText;
                string Serie = xmlDoc.SelectSingleNode(@"Facture/documento/encabezado/numero_documento/@identificador_documento").InnerText;

                string NombArchivo = ValidarNombreArchivo(RucEmisor + "-" + Serie + ".csv");

                // This folder gets no type subfolder, and unlike emission the quotes in the CSV
                // are left as they are.
                string path_in = ConfigurationManager.AppSettings["EfactPeru_PathBaja"];
                string csvContentDoc = _Request.Xml_peticion_transformado.Replace("<Efactcsv>", "").Replace("</Efactcsv>", "");
                Helper_FacturadorUniversal.Escribir_archivo(path_in, NombArchivo, csvContentDoc);
                // Path.Combine adds a separator if the setting lacks one, unlike the plain
                // concatenation in GetUrlFile.
                path_in = Path.Combine(path_in, NombArchivo);
                IRestResponse respuesta = SendDocument(_Request, path_in);

                string Response = respuesta.Content;
                JObject x = null;
                x = JObject.Parse(Response);
                string CodRespuesta = "";
                CodRespuesta = x["code"].ToString();
                string RespuestaXml = "";
                string MsgError = "";
                if (CodRespuesta == "0")
                {
                    CodRespuesta = "00";
                    string MsgRespuesta = x["description"].ToString();
                    MensajeRespuesta = "Cdr|" + MsgRespuesta;
                    MsgError = respuesta.StatusCode.ToString().Equals("OK") ? "true" : "false";
                    RespuestaXml = ResponseXml.GetXmlResponseEmision(MsgError, CodRespuesta, MensajeRespuesta, "", NombArchivo.Replace(".csv", ".xml"), _Request.Xml_peticion_transformado, "", MsgRespuesta, "", "", "");
                }
                else
                {
                    MensajeRespuesta = x["description"].ToString();
                    MsgError = respuesta.StatusCode.ToString().Equals("OK") ? "true" : "false";
                    CodRespuesta = "99";
                    RespuestaXml = ResponseXml.GetXmlResponseEmision(MsgError, CodRespuesta, "", MensajeRespuesta, NombArchivo.Replace(".csv", ".xml"), _Request.Xml_peticion_transformado, "", "", "", "", "");
                }
                return RespuestaXml;
            }
            catch (Exception ex)
            {
                Clases.Log.Error("LoogerError", "Error Anulacion de Documento", ex.InnerException);
                throw new ArgumentException(ex.Message + ", Anulacion de Documento");
            }
        }

        /// <summary>
        /// Writes bytes to nombre_archivo inside ruta, creating the folder first and overwriting an
        /// existing file of that name. A failed permission demand or write is logged and rethrown
        /// as an ArgumentException with the original message.
        /// </summary>
        public static void createPdf(string ruta, string nombre_archivo, byte[] texto)
        {
            try
            {
                // Demands full access to the folder and read/write on the target file before
                // anything is written.
                FileIOPermission fp1 = new FileIOPermission(FileIOPermissionAccess.AllAccess, ruta);
                fp1.AddPathList(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, ruta + nombre_archivo);
                fp1.Demand();

                if (!Directory.Exists(ruta))
                {
                    Directory.CreateDirectory(ruta);
                }
                if (File.Exists(ruta))
                {
                    File.Delete(ruta);
                }
                ruta = Path.Combine(ruta, nombre_archivo);
                File.WriteAllBytes(ruta, texto);
            }
            catch (Exception ex)
            {
                Clases.Log.Error("LoogerError", "Error Creando Pdf", ex.InnerException);
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Queries Efact for one document named in Listar/code and returns the XML from
        /// Helper_EfactPeru.GetXmlResponseConsulta. It gets a token and reads the saved CodBar.txt
        /// before it sends a GET; the branch below handles the reply.
        /// </summary>
        public static string ConsultarDocumento(SoapRequest _Request)
        {
            Clases.Log.Info("LoggerInfo", "Iniciando Consulta de Documento");
            try
            {
                InicializarParametros(_Request);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(_Request.Xml_peticion);
                string token = GetToken(_Request);
                string buscarDoc = xmlDoc.SelectSingleNode(@"Listar/code").InnerText;
                // Listar/code needs at least four '|' parts, for example
                // "Pdf|abc123|R-01-F001-45.csv|01": the method, an id appended to the URL, the
                // emitted CSV name and the document type. Fewer parts throw
                // IndexOutOfRangeException, which the catch below handles.
                string[] splitDoc = buscarDoc.Split('|');
                string tipo = splitDoc[0];
                string typeDoc = splitDoc[3];
                // An unknown method name gives the bare base URL, and the id is then appended
                // straight to it.
                string url = GetUrlMethod(tipo);
                string nombArchivo = splitDoc[1];
                string path = ConfigurationManager.AppSettings["EfactPeru_PathOut"];
                path = GetUrlFile(path, typeDoc);
                // For example, "R-01-F001-45.csv" becomes "R-01-F001-45CodBar.txt", looked up in
                // the out folder of type "01".
                string nomCdrPdf = splitDoc[2].Replace(".csv", "");
                nomCdrPdf += "CodBar.txt";
                nomCdrPdf = ValidarNombreArchivo(nomCdrPdf);
                path += nomCdrPdf;
                // This file is read before the HTTP call, so a missing bar-code file fails the
                // query without contacting Efact.
                string CodBar = System.IO.File.ReadAllText(path, System.Text.Encoding.Default);
                url += nombArchivo;
                RestClient cliente = new RestClient(url);
                var request = new RestRequest(Method.GET);
                request.AddHeader("Authorization", token);
                Clases.Log.Debug("LoggerDebug", "Obteniendo Token de autorización");
                IRestResponse respuesta = cliente.Execute(request);
                // Takes the Content-Disposition header, if any, and strips "attachment;filename=" to
                // leave the file name.
                string contDispArchivo = respuesta.Headers.Where(h => h.Name.Equals("Content-Disposition", StringComparison.OrdinalIgnoreCase)).Select(h => h.Value.ToString()).FirstOrDefault() ?? "";
                contDispArchivo = contDispArchivo.Replace("attachment;filename=", "");
                // Xml and Pdf downloads are saved in this folder under the name taken from
                // Content-Disposition.
                string PathFilePdf = ConfigurationManager.AppSettings["EfactPeru_PathRespuesta"];
                string Response = respuesta.Content;
                string CodRespuesta = "";
                string MsgError = "";
                string Status = "";
                string Respuesta = "";
                XmlDocument xmlcont = new XmlDocument();
                // An OK reply to Xml or Pdf is the file itself: written into PathFilePdf, reported as "11".
                // Other OK replies are XML. If a tag repeats, the last ResponseCode and Description win,
                // and code "0" is reported as "11", anything else as "00". Non-OK replies are
                // parsed as JSON and always reported as "99".
                if (respuesta.StatusCode == HttpStatusCode.OK && (tipo == "Xml" || tipo == "Pdf"))
                {
                    createPdf(PathFilePdf, contDispArchivo, respuesta.RawBytes);
                    Status = "true";
                    CodRespuesta = "11";
                }
                else if (respuesta.StatusCode == HttpStatusCode.OK)
                {
                    xmlcont.LoadXml(respuesta.Content);
                    XmlNodeList responseCodes = xmlcont.GetElementsByTagName("ResponseCode");
                    for (int i = 0; i < responseCodes.Count; i++)
                        CodRespuesta = responseCodes[i].InnerText;
                    XmlNodeList descriptions = xmlcont.GetElementsByTagName("Description");
                    for (int i = 0; i < descriptions.Count; i++)
                        MsgError = descriptions[i].InnerText;
                    Status = (CodRespuesta.Equals("0")) ? "true" : "false";
                    Respuesta = xmlcont.ToString();
                    CodRespuesta = CodRespuesta == "0"?"11":"00";
                }
                else
                {
                    JObject x = null;
                    x = JObject.Parse(Response);
                    CodRespuesta = x["code"].ToString();
                    MsgError = x["description"].ToString();
                    Status = "false";
                    CodRespuesta = "99";
                }
                // contDispArchivo is empty for replies that have no Content-Disposition header.
                string RespuestaXml = Helper_EfactPeru.GetXmlResponseConsulta(Status, CodRespuesta, "", MsgError, contDispArchivo, "", CodBar);
                string HostName = System.Net.Dns.GetHostName();
                Clases.Log.Debug("LoggerDebug", "Respuesta Aprobar " + HostName + RespuestaXml);
                return RespuestaXml;
            }
            catch (Exception ex)
            {
                Clases.Log.Error("LoogerError", "Error en la consulta del documento", ex.InnerException);
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }
        
        /// <summary>
        /// Builds base URL plus the setting "Efact"+met, e.g. "Document" reads
        /// AppSettings["EfactDocument"]. An unknown met returns the base alone. The base is read
        /// from the setting of the request's environment (Servicio) and replaces URL_EFACT.
        /// </summary>
        public static string GetUrlMethod(string met)
        {
            // Relies on the Servicio value that InicializarParametros set on this thread.
            URL_EFACT = ConfigurationManager.AppSettings[Servicio];
            string url_met = "";

            switch (met)
            {
                case "Auth":
                    url_met = ConfigurationManager.AppSettings["Efact" + met];
                    break;
                case "Document":
                    url_met = ConfigurationManager.AppSettings["Efact" + met];
                    break;
                case "Cdr":
                    url_met = ConfigurationManager.AppSettings["Efact" + met];
                    break;
                case "Xml":
                    url_met = ConfigurationManager.AppSettings["Efact" + met];
                    break;
                case "Pdf":
                    url_met = ConfigurationManager.AppSettings["Efact" + met];
                    break;
            }
            return URL_EFACT + url_met;
        }

        /// <summary>
        /// Returns Base64 text: tipo 1 encodes str itself as UTF-8, and tipo 2 reads the file at
        /// path str. Any other tipo returns an empty string. For example, tipo 1 with "ab" gives
        /// "YWI=".
        /// </summary>
        public static string ConvertB64(string str, int tipo)
        {
            string Resp = "";
            switch (tipo)
            {
                case 1:
                    byte[] text = System.Text.Encoding.UTF8.GetBytes(str);
                    Resp = Convert.ToBase64String(text);
                    break;
                case 2:
                    byte[] PdfFile = System.IO.File.ReadAllBytes(str);
                    Resp = Convert.ToBase64String(PdfFile);
                    break;
            }
            return Resp;
        }

        /// <summary>
        /// Requests an OAuth token with the password grant, using the username and password from
        /// parametros_adicionales and a Basic header for the client, and returns "Bearer " plus
        /// access_token. Transport errors throw "01" or "02" messages; a 401, or an error field in
        /// the reply, throws "03".
        /// </summary>
        public static string GetToken(SoapRequest _Request)
        {
            ClsXMLFile objXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            string user = objXMLFile.GetValueNodo("parametros_adicionales/username", "");
            string pass = objXMLFile.GetValueNodo("parametros_adicionales/password", "");
            string url = GetUrlMethod("Auth");
            string auth = ConvertB64("client:secret", 1);
            RestClient cliente = new RestClient(url);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddHeader("Authorization", "Basic " + auth);
            request.AddParameter("username", user);
            request.AddParameter("password", pass);
            request.AddParameter("grant_type", "password");
            IRestResponse respuesta = cliente.Execute(request);
            // ErrorMessage is set when the request itself failed; the inner exception's message is
            // used in preference to the outer one.
            if (respuesta.ErrorMessage != null) //error de message  
            {
                if (respuesta.ErrorException.InnerException != null)
                {
                    throw new ArgumentException("01 - Error: " + respuesta.ErrorException.InnerException.Message);
                }
                throw new ArgumentException("02 - Error: " + respuesta.ErrorMessage);
            }
            string data = respuesta.Content;
            // Executes the request again with deserialization, and its Data is cast to a
            // dictionary of the JSON fields.
            var respToken = cliente.Execute<dynamic>(request).Data;
            Dictionary<string, object> respJson = (Dictionary<string, object>)respToken;
            string token;
            // The 401 check comes before the error field, so its message uses the "message" field
            // of the first reply's body when there is a body.
            if (respuesta.StatusCode == HttpStatusCode.Unauthorized)
            {
                token = "Los datos de conexion a la API de EFACT son incorrectos o no tiene acceso. \n";
                JObject responseError = null;
                if (!string.IsNullOrEmpty(data))
                {
                    responseError = JObject.Parse(data);
                    token = token + respuesta.StatusDescription + responseError["message"]?.ToString();
                }
                else
                {
                    token += respuesta.StatusDescription;
                }
                throw new ArgumentException("03 - Error: " + token);
            }
            // A reply with "error" must also carry "error_description", whose text becomes the
            // exception message.
            if (respJson.ContainsKey("error"))
            {
                token = respJson["error_description"].ToString();
                throw new ArgumentException("03 - Error: " + token);
            }
            token = string.Format("Bearer {0}", respJson["access_token"].ToString());

            return token;
        }

        /// <summary>
        /// Maps a document type code to its subfolder and appends it with a trailing backslash; for
        /// example, ("C:\efact\in\", "07") gives "C:\efact\in\creditnote\". Codes other than 01,
        /// 03, 07, 08 and 20 add nothing, giving the path plus "\".
        /// </summary>
        public static string GetUrlFile(string path, string TipoDocumento)
        {
            string pathFile = "";
            switch (TipoDocumento)
            {
                case "01":
                    pathFile = "invoice";
                    break;
                case "07":
                    pathFile = "creditnote";
                    break;
                case "08":
                    pathFile = "debitnote";
                    break;
                case "03":
                    pathFile = "boleta";
                    break;
                case "20":
                    pathFile = "retention";
                    break;
            }
            return path + pathFile + @"\";
        }

        /// <summary>
        /// Waits for Efact's result for nombreArchivo by polling two places under the type
        /// subfolder: the out folder for the .xml of the same name and the err folder for the .csv
        /// itself. The type is read the same way CargarDocumentoEmision reads it. It sleeps one
        /// second before each of two checks, so it waits about two seconds and then returns a
        /// message that is not a path.
        /// </summary>
        public static string getState(SoapRequest _Request, string nombreArchivo)
        {
            string typeDoc = "";
            string mvpath_out = ConfigurationManager.AppSettings["EfactPeru_PathOut"];
            string mvpath_error = ConfigurationManager.AppSettings["EfactPeru_PathError"];
            int iterJson = 0;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(_Request.Xml_peticion);

            XmlNodeList _xml_pet_emisor = xmlDoc.GetElementsByTagName("emisor");
            typeDoc = _xml_pet_emisor.Count == 0 ? xmlDoc.SelectSingleNode(@"Facture/documento/infoRetencionCRE/TipoDocumento").InnerText : xmlDoc.SelectSingleNode(@"Facture/documento/encabezado/clasificacion/@tipo_documento_equivalente").InnerText;

            mvpath_out = GetUrlFile(mvpath_out, typeDoc);
            mvpath_error = GetUrlFile(mvpath_error, typeDoc);
            // For example, "R-01-F001-45.csv" is sought as "...\out\invoice\R-01-F001-45.xml" or
            // "...\err\invoice\R-01-F001-45.csv".
            mvpath_out += nombreArchivo.Replace(".csv", ".xml");
            mvpath_error += nombreArchivo;
            do
            {
                System.Threading.Thread.Sleep(1000);
                if (File.Exists(mvpath_out))
                {
                    // The out folder is checked first, so if both files exist the success path
                    // wins.
                    iterJson = 2;
                    return mvpath_out;
                }
                else if (File.Exists(mvpath_error))
                {
                    iterJson = 2;
                    return mvpath_error;
                }
                iterJson += 1;
            } while (iterJson < 2);
            return "El archivo no existe en las carpetas buscadas (out/err)";
        }
    }
}
