/*
 * Routes SOAP requests for an electronic invoicing service: sending a document, sending a client
 * record, querying a document's state, and listing or downloading stored documents. Procesar first
 * calls InicializarParametros, which copies shared parameters from the request's
 * parametros_adicionales XML into thread-static fields. Every later method reads those fields
 * instead of taking them as arguments. Version 1.0 requests are switched on Proceso, and for
 * sending and state queries also on environment, to a production or test proxy method; other
 * versions go to ProcesarPeticiones_FreeRiskEcuador_2. Each proxy method builds a service request,
 * attaches the certificate and inspectors, calls the service, and turns the result into XML
 * through XsltTransformation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using System.Configuration;
using System.IO.Compression;
using Newtonsoft.Json;
using RestSharp;
using System.ServiceModel;
using TellaVo._Code.General;
using TellaVo.Clases;
using TellaVo._Code.FreeRisk;


namespace TellaVo
{
    /// <summary>
    /// All members are static, so per-request data lives in the [ThreadStatic] fields below.
    /// Requests on different threads keep separate values. Successive requests on one thread see
    /// the previous request's values until InicializarParametros overwrites them.
    /// </summary>
    public class ProcesarPeticiones_FreeRiskEcuador
    {
        private const string FREERISK = "FREERISK";

        /// <summary>
        /// Process names compared with the upper-cased SoapRequest.Proceso in Procesar. The
        /// constant names differ from their values: CARGAR_DOCUMENTO matches the text
        /// ENVIAR_DOCUMENTO and CARGAR_CLIENTE matches ENVIAR_CLIENTE, so callers send those texts.
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        /// <summary>
        /// LISTAR_DOCUMENTOS and DESCARGAR_DOCUMENTO share one case in Procesar, and both run
        /// ListarDocumentos.
        /// </summary>
        private const string DESCARGAR_DOCUMENTOS = "DESCARGAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";

        /// <summary>
        /// Format codes sent as the only TypeRequest entry of a download request. ListarDocumentos
        /// asks once with DOCUMENTOXML and once with DOCUMENTOPDF. GetXMLResult also compares each
        /// returned file's Type with DOCUMENTOPDF to decide whether the payload is a PDF.
        /// </summary>
        private const string DOCUMENTOXML = "001";
        private const string DOCUMENTOPDF = "002";

        private const string APROBAR = "APROBAR";
        private const string INSERT = "INSERT";

        //Variables Globales...
        [ThreadStatic] private static string Request_Username;
        /// <summary>
        /// Credentials handed to every InspectorBehavior added to a service client. In
        /// CargarDocumento_TEST the password also opens the certificate file.
        /// </summary>
        [ThreadStatic] private static string Request_Password;

        /// <summary>
        /// Path of the client certificate file. InicializarParametros throws unless a file exists
        /// there, so every 1.0 method that builds an X509Certificate2 from it starts with an
        /// existing file.
        /// </summary>
        [ThreadStatic] private static string Certificate_Path;
        /// <summary>
        /// Service identifier copied into every outgoing request object as EFacturaService.
        /// </summary>
        [ThreadStatic] private static string EFacturaService;
        /// <summary>
        /// Company tax id parts. Together with the two fields below they fill TaxIdentification on
        /// every request, and the sender filter in download requests.
        /// </summary>
        [ThreadStatic] private static string CompanyTaxIdCountry;
        [ThreadStatic] private static string CompanyTaxIdType;
        [ThreadStatic] private static string CompanyTaxIdNumber;
        /// <summary>
        /// After InicializarParametros this holds PRODUCCION or PRUEBAS in any letter case. Callers
        /// compare the upper-cased value with PRODUCCION, so every other accepted value means the
        /// test path.
        /// </summary>
        [ThreadStatic] private static string EnvironmentURL;

        //LOGS
        [ThreadStatic] private static string RutaLog;
        /// <summary>
        /// True only when a log folder is set and guardar_log is 1. It is passed to
        /// InspectorBehavior together with RutaLog.
        /// </summary>
        [ThreadStatic] private static bool GuardarLog;

        //Version
        [ThreadStatic] private static string Version;

        /// <summary>
        /// Entry point: returns the unified response for one request or throws. An unknown Proceso
        /// raises an exception listing the valid names. Errors from the proxy methods propagate as
        /// exceptions that carry their message.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            // Each case replaces this object with its method's result; the default case throws
            // instead of returning it.
            SoapResponse soapResponse = new SoapResponse();

            // This must run first because it fills the static fields that every method below
            // reads: credentials, certificate path, tax id, environment and log path. The fields
            // are per thread, so each call overwrites the values the previous call on that thread left.
            InicializarParametros(_Request);

            // Version is never empty here, because InicializarParametros substitutes 1.0 for an
            // empty or missing version element.
            Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Version: {1},\n\r Proceso: {2},\n\r Ambiente: {3}", "Seleccion de Proceso", Version, _Request.Proceso, EnvironmentURL));

            // Only the exact text 1.0 takes this switch. Any other value, for example 3.0, goes to
            // ProcesarPeticiones_FreeRiskEcuador_2, even though InicializarParametros loaded and
            // validated the 1.0 parameters for it.
            if (Version.Equals("1.0"))
            {
                // ToUpper makes the match case-insensitive, so enviar_documento selects the
                // ENVIAR_DOCUMENTO case. A null Proceso throws NullReferenceException here.
                switch (_Request.Proceso.ToUpper())
                {

                    #region "CargarDocumento"

                    case CARGAR_DOCUMENTO:
                        // Only PRODUCCION selects the production method. PRUEBAS, the only other
                        // value that passes validation, selects the _TEST variant, which uses the
                        // test service types.
                        if (EnvironmentURL.ToUpper().Equals("PRODUCCION"))
                            soapResponse = CargarDocumento(_Request);
                        else
                            soapResponse = CargarDocumento_TEST(_Request);
                        break;

                    #endregion

                    #region "ListarDocumentos"

                    // Listing and downloading do not branch on environment here.
                    // ListarDocumentos_XML and ListarDocumentos_PDF read the endpoint address from
                    // app settings by EnvironmentURL instead.
                    case LISTAR_DOCUMENTOS:
                    case DESCARGAR_DOCUMENTOS:
                        soapResponse = ListarDocumentos(_Request);
                        break;

                    #endregion

                    #region "ListarDocumentos"

                    // Same production/test split as sending a document. The variants differ in
                    // proxy types, in the state formatter they call, and in the text of the
                    // rethrown exception.
                    case ESTADO_DOCUMENTO:
                        if (EnvironmentURL.ToUpper().Equals("PRODUCCION"))
                            soapResponse = EstadoDocumento(_Request);
                        else
                            soapResponse = EstadoDocumento_TEST(_Request);
                        break;
                    #endregion

                    #region "CargarCliente"
                    // Sends a client record. The production and test methods share the schema
                    // check and the text conversion done by GetTxtCliente.
                    case CARGAR_CLIENTE:
                        if (EnvironmentURL.ToUpper().Equals("PRODUCCION"))
                            soapResponse = CargarCliente(_Request);
                        else
                            soapResponse = CargarCliente_TEST(_Request);
                        break;
                    #endregion
                    default:
                        throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO] [ENVIAR_CLIENTE] [DESCARGAR_DOCUMENTO]");
                }
            }
            else
            {
                // The version 2 handler receives the same SoapRequest object and its result is
                // returned unchanged.
                soapResponse = ProcesarPeticiones_FreeRiskEcuador_2.Procesar(_Request);
            }

            return soapResponse;
        }

        /// <summary>
        /// Reads the shared request parameters into the thread-static fields and validates them.
        /// For any version except 2.0 it throws in three cases: guardar_log is not 0 or 1;
        /// environment_url is not PRODUCCION or PRUEBAS in some letter case; certificate_path names
        /// no existing file. For example, an empty certificate_path fails with the 'No existe la
        /// ruta' message.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            //Se obtiene parametros Genericos
            Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", "Ingresando datos inicializar parametros", _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));

            //Se carga el XmlFile con los parámetros
            ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            //Parametros Generales Temporales
            Version = clsXMLFile.GetValueNodo("parametros_adicionales/version", "1.0");
            // An empty version element yields 1.0, the same result as a missing one.
            Version = string.IsNullOrEmpty(Version) ? "1.0" : Version;

            // For version 2.0 nothing is loaded, so the static fields keep whatever an earlier 1.0
            // call on the same thread stored. The 2.0 path reads none of them from this method.
            if (Version.Equals("2.0"))
            {
            }
            else
            {
                // This trace goes to the log folder left by the previous call on this thread,
                // because RutaLog is reassigned a few lines below.
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", "Cargando parametros valores", "", ""));

                //Se carga variables Globales para realizar las peticiones a Free Risk...
                Request_Username = clsXMLFile.GetValueNodo("parametros_adicionales/username", "");
                // Defaults passed here are empty text, so absent credentials reach the inspectors
                // as empty strings and are not rejected by this method.
                Request_Password = clsXMLFile.GetValueNodo("parametros_adicionales/password", "");

                Certificate_Path = clsXMLFile.GetValueNodo("parametros_adicionales/certificate_path", "");

                // Service and tax id values are not validated here; an empty value is sent to the
                // service as it is.
                EFacturaService = clsXMLFile.GetValueNodo("parametros_adicionales/efactura_service", "");
                CompanyTaxIdCountry = clsXMLFile.GetValueNodo("parametros_adicionales/company_tax_id_country", "");
                CompanyTaxIdType = clsXMLFile.GetValueNodo("parametros_adicionales/company_tax_id_type", "");
                CompanyTaxIdNumber = clsXMLFile.GetValueNodo("parametros_adicionales/company_tax_id_number", "");
                // The second argument is the default used when environment_url is absent.
                EnvironmentURL = clsXMLFile.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");

                //LOGS...
                string guardarlog = clsXMLFile.GetValueNodo("parametros_adicionales/guardar_log", "0");
                // The log folder is read after the traces above were written. The 'Fin Cargando'
                // entry below is the first one sent to the new folder.
                RutaLog = clsXMLFile.GetValueNodo("parametros_adicionales/ruta_log", "");

                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", "Fin Cargando parametros valores", "", ""));

                // An empty guardar_log counts as 0.
                guardarlog = string.IsNullOrEmpty(guardarlog) ? "0" : guardarlog;

                // Only the exact texts 1 and 0 pass. Values such as true, 01 or 2 throw.
                if (!guardarlog.Equals("1") && !guardarlog.Equals("0"))
                    throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");

                // Creating the folder here means later Log.CreateLog calls and the inspectors get
                // a folder that exists. An empty path skips creation.
                if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
                    Directory.CreateDirectory(RutaLog);

                // With ruta_log empty the result is false whatever guardar_log says. With ruta_log
                // set and guardar_log 1, Convert.ToInt32 gives 1 and Convert.ToBoolean gives true.
                // With 0 the result is false.
                GuardarLog = string.IsNullOrEmpty(RutaLog) ? false : Convert.ToBoolean(Convert.ToInt32(guardarlog));


                // An element that is present but blank becomes PRUEBAS before validation.
                EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRUEBAS" : EnvironmentURL;

                #region "Validaciones Obligatorias..."

                // The comparison is upper-cased, so produccion or Pruebas are accepted while the
                // original casing stays stored. A wrong value is reported as a
                // FileNotFoundException carrying this message.
                if (!EnvironmentURL.ToUpper().Equals("PRODUCCION") && !EnvironmentURL.ToUpper().Equals("PRUEBAS"))
                    throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");

                // The certificate check runs for every non-2.0 process, including listing and
                // state queries, because each of them loads this certificate.
                if (!File.Exists(Certificate_Path))
                    throw new FileNotFoundException("No existe la ruta " + Certificate_Path + " en este equipo.");

                #endregion
            }
        }

        /// <summary>
        /// Masks password values before request parameters reach the log. Null or empty input comes
        /// back unchanged. The lazy .*? stops at the first closing tag, so each password element is
        /// masked separately. Singleline lets a value split across lines match too. For example,
        /// &lt;password&gt;abc&lt;/password&gt; becomes &lt;password&gt;****&lt;/password&gt;. Tags
        /// with attributes or extra spaces do not match.
        /// </summary>
        private static string OcultarPassword(string xmlParametros)
        {
            if (string.IsNullOrEmpty(xmlParametros))
                return xmlParametros;

            return Regex.Replace(xmlParametros, "<password>.*?</password>", "<password>****</password>", RegexOptions.Singleline);
        }

        /// <summary>
        /// Production send of an electronic document, in this order: read the file settings; map
        /// documment_type to a folder; validate the XML against the schema for Facturador and that
        /// folder; zip the XML into a LoadsDocument with the company tax id; attach the certificate
        /// and inspectors; call publishDocument unless app settings stop the send; transform the
        /// result. Failures are logged with the Seguimiento trail and rethrown carrying only their
        /// message.
        /// </summary>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            // Seguimiento collects one label per step reached. The catch block logs it, so the
            // last label shows how far the method got before failing.
            string Seguimiento = "";

            try
            {
                Seguimiento += "Cargar Documento al Xml...";
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", Seguimiento, _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));

                ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                Seguimiento += "Documento Cargado Document Xml...";
                //Parámetros propios de la petición...
                string file_mime_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_mime_type", "");
                // file_name names the XML inside the zip and also gives the base name of the
                // captured file. zip_name labels the zipped document sent to the service.
                string file_name = clsXMLFile.GetValueNodo("parametros_adicionales/file_name", "");
                string file_format_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_format_type", "");
                string reference = clsXMLFile.GetValueNodo("parametros_adicionales/reference", "");
                string zip_name = clsXMLFile.GetValueNodo("parametros_adicionales/zip_name", "");
                // The element name is spelled documment_type, and the callers' parameter XML has
                // to use that spelling.
                string documment_type = clsXMLFile.GetValueNodo("parametros_adicionales/documment_type", "");

                string Directorio = string.Empty;
                // Case-insensitive mapping: notacredito gives NotaCredito. An unknown or empty
                // type leaves Directorio empty. The empty value is passed as-is to XsdValidation,
                // and with file capture on, Path.Combine then returns the capture folder itself.
                switch (documment_type.ToUpper())
                {
                    case "FACTURAS":
                        Directorio = "Factura";
                        break;
                    case "NOTACREDITO":
                        Directorio = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        Directorio = "NotaDebito";
                        break;
                    case "RETENCION":
                        Directorio = "Retencion";
                        break;
                    case "REMISION":
                        Directorio = "Remision";
                        break;
                    default:
                        Directorio = string.Empty;
                        break;
                }

                //Se valida el xml
                Seguimiento += "Validacion XSD...";
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", Seguimiento, _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));
                // A non-empty return is the validation error text. Throwing it stops the method
                // before anything is zipped or sent.
                string rptaValidacion = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, Directorio);
                if (!string.IsNullOrEmpty(rptaValidacion))
                    throw new Exception(rptaValidacion);

                #region "Cargar Parámetros a la estructura de FreeRisk"

                Seguimiento += "Se crea el documento que se enviara con la petición...";
                ServiceFreeRiskCargarDocumento.DocumentFileType docDocument = new ServiceFreeRiskCargarDocumento.DocumentFileType();
                docDocument.Type = file_format_type;

                Seguimiento += "Zip del documento...";
                // The XML text is compressed with file_name given to Zip, and the result is
                // converted with ToArray into the bytes of the document.
                docDocument.FileData = Helper_FreeRiskEcuador.Zip(_Request.Xml_peticion, file_name).ToArray();

                docDocument.FileMimeType = file_mime_type;
                // FileName is zip_name, independent of file_name: a caller can send F001.xml
                // zipped and labelled with any other zip name.
                docDocument.FileName = zip_name;

                Seguimiento += "Establecemos los parámetros para enviar la petición...";
                // Company identity comes from the thread-static fields. Reference is the caller's
                // own value taken from this request's parameters.
                ServiceFreeRiskCargarDocumento.LoadsDocument objLoadsDocument = new ServiceFreeRiskCargarDocumento.LoadsDocument
                {
                    EFacturaService = EFacturaService,
                    Reference = reference,
                    TaxIdentification = new ServiceFreeRiskCargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                Seguimiento += "Se crea una lista de documentos y se agrega el documento previamente creado ('docFT')....";
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", Seguimiento, _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));

                List<ServiceFreeRiskCargarDocumento.DocumentFileType> Lstdoc = new List<ServiceFreeRiskCargarDocumento.DocumentFileType>();
                Lstdoc.Add(docDocument);

                // The service takes an array of documents; this request always carries exactly
                // one.
                objLoadsDocument.DocumentList = Lstdoc.ToArray();

                #endregion

                // ProtocolosSeguridad.SecurityProtocol runs before the client is created and used.
                // The test variant of this method does not make this call.
                ProtocolosSeguridad.SecurityProtocol();

                Seguimiento += "Validacion certificados....";

                #region "Validamos Certificados para realizar peticiones SOAP..."

                // Loaded from the path with no password argument; CargarDocumento_TEST passes
                // Request_Password instead.
                X509Certificate2 _cert = new X509Certificate2(Certificate_Path);
                ServiceFreeRiskCargarDocumento.LoadsDocumentsPortTypeClient _wsDynamics = new ServiceFreeRiskCargarDocumento.LoadsDocumentsPortTypeClient();

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                // The inspector receives the credentials and log settings before the call, so it
                // applies to the publishDocument request.
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password, GuardarLog, RutaLog));

                #endregion

                //Guardar documentos...
                if (ConfigurationManager.AppSettings["GenerarArchivo_Habilitado"] == "S")
                {
                    //Descargamos variables del app config...
                    string RutaDocumentoGenerado = ConfigurationManager.AppSettings["GenerarArchivo_Ruta"];
                    // These settings are read only when GenerarArchivo_Habilitado is exactly S. A
                    // missing setting reads as null, and the comparison is then false.
                    string Extension = ConfigurationManager.AppSettings["GenerarArchivo_ExtensionFile"];
                    // AgregarCabecera is true only for the exact text S.
                    bool AgregarCabecera = ConfigurationManager.AppSettings["GenerarArchivo_AgregarCabecera"] == "S";

                    // The capture inspector is added after the first one. It writes under
                    // GenerarArchivo_Ruta joined with the document folder, named after file_name
                    // without its extension. For example, file_name F001.xml with Directorio
                    // Factura gives base name F001 in the Factura subfolder, with
                    // GenerarArchivo_ExtensionFile as extension.
                    _wsDynamics.Endpoint.Behaviors.Add(new InspectorFileDocumentBehavior(Request_Username, Request_Password, true, Path.Combine(RutaDocumentoGenerado, Directorio), Path.GetFileNameWithoutExtension(file_name), Extension, AgregarCabecera));
                }

                Seguimiento += "Se realiza la pubicacion del objeto documento zip....";
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", Seguimiento, _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));

                #region "Verifica si guarda documentos ó realiza el proceso de envío..."

                ServiceFreeRiskCargarDocumento.GeneralResultType Resultado = new ServiceFreeRiskCargarDocumento.GeneralResultType();
                // Only the exact value N performs the call. Any other value, including a missing
                // setting that reads as null, returns the fixed reply below without contacting the
                // service.
                if (ConfigurationManager.AppSettings["GenerarArchivo_DetenerEnvioDocumento"] == "N")
                {
                    //FreeRisk: Cargamos el documento...
                    Resultado = _wsDynamics.publishDocument(objLoadsDocument);
                }
                else
                {
                    SoapResponse Response = new SoapResponse();
                    // This reply is already in the unified format and skips XsltTransformation.
                    // Its result_code 1 and message report that the XML was generated, not that
                    // the service accepted it.
                    Response.Xml = "<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><result_code>1</result_code><result_message>Documento XML generado correctamente</result_message><result_observations/></respuesta_facturador></respuesta>";
                    return Response;
                }

                #endregion

                _wsDynamics.Close();
                Seguimiento += "Cerramos comunicacion....";
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", Seguimiento, _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));

                #region "Se transforma la respuesta Xml"

                //Se crea el StringBuilder con todos los valores esperados de la respuesta...
                StringBuilder xmlResult = new StringBuilder();
                // Builds three sibling elements with no root element. ResultCode is written in its
                // default ToString form, and message and observations are inserted as received.
                xmlResult.AppendFormat("<result_code>{0}</result_code>", Resultado.ResultCode);
                xmlResult.AppendFormat("<result_message>{0}</result_message>", Resultado.ResultMessage);
                xmlResult.AppendFormat("<result_observations>{0}</result_observations>", Resultado.Observations);

                //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
                SoapResponse UnifiedResponse = new SoapResponse();
                // The transformation is chosen by Facturador and Proceso, with Proceso in the
                // caller's own casing. Its output becomes the whole response XML.
                string XmlResponse = XsltTransformation.TransformarXML(xmlResult.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                UnifiedResponse.Xml = XmlResponse;

                #endregion

                return UnifiedResponse;
            }
            catch (Exception ex)
            {
                // Logs the failure message with the step trail and masked parameters. It then
                // throws a new Exception holding the same message, so callers get the message text
                // without the original exception type.
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", ex.Message + ", Seguimiento: " + Seguimiento, _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));
                throw new Exception(ex.Message);
            }
        }

        #region "TEST"

        /// <summary>
        /// Test-environment twin of CargarDocumento, built on the TESTFreeRisk_CargarDocumento
        /// types. Beyond the types, it skips the SecurityProtocol call and logs only its first
        /// step. It also opens the certificate with Request_Password and adds the inner exception
        /// to the failure log.
        /// </summary>
        private static SoapResponse CargarDocumento_TEST(SoapRequest _Request)
        {
            string Seguimiento = "";

            try
            {
                Seguimiento += "Cargar Documento al Xml...";
                Log.CreateLog(RutaLog, string.Format("Error: {0},\n\r Xml Peticion: {1},\n\r Xml Parametros: {2}", Seguimiento, _Request.Xml_peticion, OcultarPassword(_Request.Xml_parametros_adicionales)));

                // Parameters are read again from the same XML that InicializarParametros used.
                // Only the request-specific file and document values are taken here.
                ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                
                Seguimiento += "Documento Cargado Document Xml...";
                //Parámetros propios de la petición...
                string file_mime_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_mime_type", "");
                string file_name = clsXMLFile.GetValueNodo("parametros_adicionales/file_name", "");
                string file_format_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_format_type", "");
                string reference = clsXMLFile.GetValueNodo("parametros_adicionales/reference", "");
                string zip_name = clsXMLFile.GetValueNodo("parametros_adicionales/zip_name", "");
                string documment_type = clsXMLFile.GetValueNodo("parametros_adicionales/documment_type", "");

                string Directorio = string.Empty;
                // Same case-insensitive folder mapping as the production send. Unknown types leave
                // the folder empty.
                switch (documment_type.ToUpper())
                {
                    case "FACTURAS":
                        Directorio = "Factura";
                        break;
                    case "NOTACREDITO":
                        Directorio = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        Directorio = "NotaDebito";
                        break;
                    case "RETENCION":
                        Directorio = "Retencion";
                        break;
                    case "REMISION":
                        Directorio = "Remision";
                        break;
                    default:
                        Directorio = string.Empty;
                        break;
                }

                //Se valida el xml
                Seguimiento += "Validacion XSD...";
                // Same schema check as production. The mapped folder is passed as the third
                // argument.
                string rptaValidacion = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, Directorio);
                if (!string.IsNullOrEmpty(rptaValidacion))
                    throw new Exception(rptaValidacion);

                #region "Cargar Parámetros a la estructura de FreeRisk"

                Seguimiento += "Se crea el documento que se enviara con la petición...";
                TESTFreeRisk_CargarDocumento.DocumentFileType docDocument = new TESTFreeRisk_CargarDocumento.DocumentFileType();
                docDocument.Type = file_format_type;

                Seguimiento += "Zip del documento...";
                // The zipping and document fields follow the production send: file_name inside the
                // archive, zip_name as the document's FileName.
                docDocument.FileData = Helper_FreeRiskEcuador.Zip(_Request.Xml_peticion, file_name).ToArray();

                docDocument.FileMimeType = file_mime_type;
                docDocument.FileName = zip_name;

                Seguimiento += "Establecemos los parámetros para enviar la petición...";
                TESTFreeRisk_CargarDocumento.LoadsDocument objLoadsDocument = new TESTFreeRisk_CargarDocumento.LoadsDocument
                {
                    EFacturaService = EFacturaService,
                    Reference = reference,
                    TaxIdentification = new TESTFreeRisk_CargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                Seguimiento += "Se crea una lista de documentos y se agrega el documento previamente creado ('docFT')....";
                // One-element list turned into the array the test service expects.
                List<TESTFreeRisk_CargarDocumento.DocumentFileType> Lstdoc = new List<TESTFreeRisk_CargarDocumento.DocumentFileType>();
                Lstdoc.Add(docDocument);

                objLoadsDocument.DocumentList = Lstdoc.ToArray();

                #endregion

                Seguimiento += "Validacion certificados....";

                #region "Validamos Certificados para realizar peticiones SOAP..."

                // The second argument is the password of the certificate file. A file protected
                // with a different password makes the constructor throw CryptographicException,
                // which reaches the catch block.
                X509Certificate2 _cert = new X509Certificate2(Certificate_Path, Request_Password);
                TESTFreeRisk_CargarDocumento.LoadsDocumentsPortTypeClient _wsDynamics = new TESTFreeRisk_CargarDocumento.LoadsDocumentsPortTypeClient();

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                // Same inspector arguments as production, so logging behaves the same on the test
                // path.
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password, GuardarLog, RutaLog));

                #endregion

                //Guardar documentos...
                if (ConfigurationManager.AppSettings["GenerarArchivo_Habilitado"] == "S")
                {
                    //Descargamos variables del app config...
                    string RutaDocumentoGenerado = ConfigurationManager.AppSettings["GenerarArchivo_Ruta"];
                    // Capture settings are read only when GenerarArchivo_Habilitado is exactly S,
                    // as in the production send.
                    string Extension = ConfigurationManager.AppSettings["GenerarArchivo_ExtensionFile"];
                    bool AgregarCabecera = ConfigurationManager.AppSettings["GenerarArchivo_AgregarCabecera"] == "S";

                    // Capture path and name follow the production rule: GenerarArchivo_Ruta, then
                    // the document folder, then file_name without its extension.
                    _wsDynamics.Endpoint.Behaviors.Add(new InspectorFileDocumentBehavior(Request_Username, Request_Password, true, Path.Combine(RutaDocumentoGenerado, Directorio), Path.GetFileNameWithoutExtension(file_name), Extension, AgregarCabecera));
                }

                Seguimiento += "Se realiza la publicacion del objeto documento zip....";

                #region "Verifica si guarda documentos ó realiza el proceso de envío..."

                TESTFreeRisk_CargarDocumento.GeneralResultType Resultado = new TESTFreeRisk_CargarDocumento.GeneralResultType();
                // Same stop-send rule as production: only N performs publishDocument. Every other
                // value returns the fixed reply.
                if (ConfigurationManager.AppSettings["GenerarArchivo_DetenerEnvioDocumento"] == "N")
                {
                    //FreeRisk: Cargamos el documento...
                    Resultado = _wsDynamics.publishDocument(objLoadsDocument);
                }
                else
                {
                    SoapResponse Response = new SoapResponse();
                    Response.Xml = "<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><result_code>1</result_code><result_message>Documento XML generado correctamente</result_message><result_observations/></respuesta_facturador></respuesta>";
                    return Response;
                }

                #endregion

                _wsDynamics.Close();
                Seguimiento += "Cerramos comunicacion....";

                #region "Se transforma la respuesta Xml"

                //Se crea el StringBuilder con todos los valores esperados de la respuesta...
                StringBuilder xmlResult = new StringBuilder();
                // Same three-element result as the production send, transformed with the same
                // Facturador and Proceso keys.
                xmlResult.AppendFormat("<result_code>{0}</result_code>", Resultado.ResultCode);
                xmlResult.AppendFormat("<result_message>{0}</result_message>", Resultado.ResultMessage);
                xmlResult.AppendFormat("<result_observations>{0}</result_observations>", Resultado.Observations);

                //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
                SoapResponse UnifiedResponse = new SoapResponse();
                string XmlResponse = XsltTransformation.TransformarXML(xmlResult.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                UnifiedResponse.Xml = XmlResponse;

                #endregion

                return UnifiedResponse;
            }
            catch (Exception ex)
            {
                // This entry is built by concatenation and ends with the inner exception text
                // after the step trail.
                Log.CreateLog(RutaLog, "Error Message: " + ex.Message + ",\n\r Xml Peticion: " + _Request.Xml_peticion + ",\n\r Xml Parametros: " + OcultarPassword(_Request.Xml_parametros_adicionales) + ", Seguimiento: " + Seguimiento + string.Format("Error InnerException: {0}", ex.InnerException));
                throw new Exception(ex.Message);
            }

        }

        #endregion

        #region "Descargar Documento"

        /// <summary>
        /// Requests documents of one format from the download service and returns them flattened by
        /// GetXMLResult with checkAutorizado true. It uses the client's configured endpoint and an
        /// inspector built without log settings. Every exception, including a missing parameter
        /// node, is rethrown as a plain Exception with the original message.
        /// </summary>
        private static SoapResponse DescargarDocumento(SoapRequest _Request)
        {
            try
            {
                //Se carga el documeno
                XmlDocument xmlFile = new XmlDocument();
                // LoadXml throws XmlException on malformed parameters; the catch below rethrows it
                // with its message.
                xmlFile.LoadXml(_Request.Xml_parametros_adicionales);

                //String para ruta del xml (nombre unico para evitar errores cuando se re-envía)
                var beginning_Doc = xmlFile.SelectSingleNode("parametros_adicionales/file_format_type").InnerText;

                //Fecha desde (obligatoria)
                DateTime beginning_DocDateBeginning = DateTime.MinValue;
                // An absent or empty start date leaves DateTime.MinValue, so the range is open at
                // that end. Convert.ToDateTime parses with the current culture, and text it cannot
                // read throws FormatException.
                if (xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning") != null
                    && !string.IsNullOrEmpty(xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning").InnerText))
                    beginning_DocDateBeginning = Convert.ToDateTime(xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning").InnerText);

                //Fecha hasta (obligatoria)
                DateTime beginning_DocDateEnd = DateTime.MaxValue;
                // Same rule for the end date, defaulting to DateTime.MaxValue. With both dates
                // absent, the filter spans every representable date.
                if (xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_date_end") != null
                    && !string.IsNullOrEmpty(xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_date_end").InnerText))
                    beginning_DocDateEnd = Convert.ToDateTime(xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_date_end").InnerText);

                //Fecha de sistema (nunca se utiliza)
                DateTime SystemDateBeginning = DateTime.MinValue;
                // System-date limits are always the full range, so only document dates and the
                // other filters narrow the search.
                DateTime SystemDateEnd = DateTime.MaxValue;

                //Parametros opcionales...
                string beginning_DocType = xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_type") != null ? xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_type").InnerText : string.Empty;
                // A missing filter element becomes an empty string. The three client_tax_id values
                // fill the receiver, and empty parts are sent empty.
                string beginning_ReceiverTaxIdCountry = xmlFile.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_country") != null ? xmlFile.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_country").InnerText : string.Empty;
                string beginning_ReceiverTaxIdNumber = xmlFile.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_number") != null ? xmlFile.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_number").InnerText : string.Empty;
                string beginning_ReceiverTaxIdType = xmlFile.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_type") != null ? xmlFile.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_type").InnerText : string.Empty;
                string beginning_Environment = xmlFile.SelectSingleNode("parametros_adicionales/filtros/environment") != null ? xmlFile.SelectSingleNode("parametros_adicionales/filtros/environment").InnerText : string.Empty;
                string beginning_DocId = xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_id") != null ? xmlFile.SelectSingleNode("parametros_adicionales/filtros/documment_id").InnerText : string.Empty;

                #region "Cargar Documentos"

                // The request's TaxIdentification is set here and again below with the same
                // company values; the later assignment is the one sent.
                ServiceFreeRiskDescargarDocumento.GetDocumentType objDescargarDocumentos = new ServiceFreeRiskDescargarDocumento.GetDocumentType()
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                // The sender is always the company itself, built from the thread-static tax id
                // fields.
                ServiceFreeRiskDescargarDocumento.Subject Beginning_Sender = new ServiceFreeRiskDescargarDocumento.Subject
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                // The receiver comes only from the request's filters, so a listing without
                // client_tax_id filters sends an empty receiver identity.
                ServiceFreeRiskDescargarDocumento.Subject Beginning_Receiver = new ServiceFreeRiskDescargarDocumento.Subject
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = beginning_ReceiverTaxIdCountry,
                        TaxIdNumber = beginning_ReceiverTaxIdNumber,
                        TaxIdType = beginning_ReceiverTaxIdType
                    }
                };

                objDescargarDocumentos.TypeRequest = new string[] { beginning_Doc };
                objDescargarDocumentos.EFacturaService = EFacturaService;
                // Every filter is always sent; empty strings and the extreme dates stand in for
                // the filters the caller left out.
                objDescargarDocumentos.FieldFilter = new ServiceFreeRiskDescargarDocumento.FieldFilterType
                {
                    DocType = beginning_DocType,
                    Sender = Beginning_Sender,
                    DocDateBeginning = beginning_DocDateBeginning,
                    DocDateEnd = beginning_DocDateEnd,
                    Environment = beginning_Environment,
                    Receiver = Beginning_Receiver,
                    DocIdentification = beginning_DocId,
                    SystemDateBeginning = SystemDateBeginning,
                    SystemDateEnd = SystemDateEnd
                };
                objDescargarDocumentos.TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType()
                {
                    TaxIdCountry = CompanyTaxIdCountry,
                    TaxIdNumber = CompanyTaxIdNumber,
                    TaxIdType = CompanyTaxIdType
                };

                #endregion

                #region "Validamos Certificados para realizar peticiones SOAP..."

                // The endpoint address is the one configured for this client type.
                // ListarDocumentos_XML instead overrides it from app settings.
                X509Certificate2 _cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(Certificate_Path);
                ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortTypeClient _wsDynamics = new ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortTypeClient
                {
                    ClientCredentials = { ClientCertificate = { Certificate = _cert } }
                };
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password));

                #endregion

                // getDownloads returns the result code and any files. GetXMLResult then flattens
                // them, and with checkAutorizado true the XML entries are looked up under the
                // _1.xml name.
                ServiceFreeRiskDescargarDocumento.GeneralResultType objDocumentFileType = _wsDynamics.getDownloads(objDescargarDocumentos);

                //Cerramos la conexion!
                _wsDynamics.Close();

                #region "Se transforma la respuesta Xml"

                //Se carga el formato de la respuesta en un string para despues transformar...
                string XmlFormat = GetXMLResult(objDocumentFileType, true);

                //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
                SoapResponse UnifiedResponse = new SoapResponse();
                string XmlResponse = XsltTransformation.TransformarXML(XmlFormat.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                UnifiedResponse.Xml = XmlResponse;

                #endregion

                return UnifiedResponse;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region "Listar Documentos"

        /// <summary>
        /// Builds one response from two download calls with the same filters: XML files first, then
        /// PDF files. result_code, result_message and result_observations come only from the XML
        /// call. result_document gets four elements per XML file (file_name, type, file_mime_type,
        /// xml_data), then two per PDF file (type, pdf_data), all as flat siblings. Two XML files
        /// and one PDF give ten children. There is no catch, so exceptions propagate to Procesar.
        /// </summary>
        private static SoapResponse ListarDocumentos(SoapRequest _Request)
        {
            // Fixed at true, so every XML entry is read under the name with the _1.xml suffix.
            bool checkAutorizado = true;

            //Primero obtenemos el xml...
            ServiceFreeRiskDescargarDocumento.GeneralResultType objXML = ListarDocumentos_XML(_Request, DOCUMENTOXML);

            //Se crea el documento morfologia...
            string Morfology = "<result><result_code/><result_message/><result_observations/><result_document/></result>";
            // The skeleton has the four result elements already in place, so the SelectSingleNode
            // calls below always find them.
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.LoadXml(Morfology);

            //Se setea los valores basicos del 1.0
            XmlNode NodeResultCode = xmlFile.SelectSingleNode("result/result_code");
            // ResultCode is written with ToString. Message and observations turn null into empty
            // text, so their elements are present but empty.
            NodeResultCode.InnerText = objXML.ResultCode.ToString();

            XmlNode NodeResultMessage = xmlFile.SelectSingleNode("result/result_message");
            NodeResultMessage.InnerText = string.IsNullOrEmpty(objXML.ResultMessage) ? string.Empty : objXML.ResultMessage;

            XmlNode NodeResultObservations = xmlFile.SelectSingleNode("result/result_observations");
            NodeResultObservations.InnerText = string.IsNullOrEmpty(objXML.Observations) ? string.Empty : objXML.Observations;

            #region "Llenar Información del Xml..."

            XmlNode NodeResultDocument = xmlFile.SelectSingleNode("result/result_document");

            //Recorremos el xml...
            if (objXML.ResultantFileList != null)
            {
                // A null file list leaves result_document empty while the result code is still
                // reported.
                foreach (ServiceFreeRiskDescargarDocumento.DocumentFileType fileData in objXML.ResultantFileList)
                {
                    //Se obtiene los datos del Xml...
                    XmlNode NodeFileName = xmlFile.CreateNode(XmlNodeType.Element, "file_name", null);
                    // FileName, Type and FileMimeType are each read with ToString, so a file
                    // missing any of them throws NullReferenceException and ends the whole
                    // listing.
                    NodeFileName.InnerText = fileData.FileName.ToString();

                    XmlNode NodeType = xmlFile.CreateNode(XmlNodeType.Element, "type", null);
                    NodeType.InnerText = fileData.Type.ToString();

                    XmlNode NodeMimeType = xmlFile.CreateNode(XmlNodeType.Element, "file_mime_type", null);
                    NodeMimeType.InnerText = fileData.FileMimeType.ToString();

                    XmlNode NodeXmlData = xmlFile.CreateNode(XmlNodeType.Element, "xml_data", null);
                    string sufijo = checkAutorizado ? "_1.xml" : ".xml";
                    // The entry name comes from the zip name: F001.zip becomes F001_1.xml. Replace
                    // acts on every '.zip' in the name, not only the ending. The name and the
                    // compressed bytes go to Helper_FreeRiskEcuador.UnZip, and the text passes
                    // through RemoverNodoEncoding. Assigning to InnerXml parses it as markup, so
                    // text that is not well-formed XML throws XmlException.
                    NodeXmlData.InnerXml = XsltTransformation.RemoverNodoEncoding(Helper_FreeRiskEcuador.UnZip(fileData.FileData, fileData.FileName.Replace(".zip", sufijo)));
                    // The provider's mime type, set a few lines above, is replaced, so every
                    // xml_data entry is labelled application/xml.
                    NodeMimeType.InnerText = "application/xml";

                    //Se incrusta el nodo al documento y se pobla...
                    NodeResultDocument.AppendChild(NodeFileName);
                    NodeResultDocument.AppendChild(NodeType);
                    NodeResultDocument.AppendChild(NodeMimeType);
                    // The four nodes are appended as siblings with no per-file wrapper, so a
                    // consumer pairs them by position.
                    NodeResultDocument.AppendChild(NodeXmlData);
                }
            }

            //Listamos nuevamente para extraer la información pdf...
            ServiceFreeRiskDescargarDocumento.GeneralResultType objPDF = ListarDocumentos_PDF(_Request, DOCUMENTOPDF);
            // Only the PDF call's files are used; its own result code and messages are not copied.
            // A null list adds nothing.
            if (objPDF.ResultantFileList != null)
            {
                foreach (ServiceFreeRiskDescargarDocumento.DocumentFileType fileData in objPDF.ResultantFileList)
                {
                    XmlNode NodeType = xmlFile.CreateNode(XmlNodeType.Element, "type", null);
                    NodeType.InnerText = fileData.Type.ToString();

                    // The PDF bytes come from the local UnZip, which takes the last entry of the
                    // archive whatever its name. The XML branch instead passes an entry name.
                    XmlNode NodePdfData = xmlFile.CreateNode(XmlNodeType.Element, "pdf_data", null);

                    //Se convierte el archivo...
                    byte[] pdfFinalToByte = UnZip(fileData.FileData);
                    // The file name used is the one the provider sent, with no extension change.
                    // An entry named "ABC.zip" is written as ABC.zip in the system temp folder, holding
                    // the decoded PDF bytes. FileMode.Create overwrites any existing file.
                    using (Stream stream = new FileStream(RutaArchivoTemporal(fileData.FileName), FileMode.Create, FileAccess.Write))
                    {
                        // The write finishes and the stream closes before the same bytes are
                        // converted for the reply.
                        stream.Write(pdfFinalToByte, 0, pdfFinalToByte.Length);
                    }
                    // The PDF is both saved in the temp folder and embedded in the reply. A failure
                    // writing the temporary file aborts the listing before the embed happens.
                    string base64Pdf = Convert.ToBase64String(pdfFinalToByte);

                    // Base64 text holds only letters, digits, +, / and =, so assigning it to
                    // InnerXml produces a single text node.
                    NodePdfData.InnerXml = base64Pdf;

                    // PDF entries carry no file_name or mime type element, only type followed by
                    // pdf_data.
                    NodeResultDocument.AppendChild(NodePdfData);
                }
            }

            #endregion

            //Transformamos la información Ó retornamos la información sin transformar ya que viene todo Zenrilin.
            string XmlFormat = xmlFile.InnerXml;

            //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
            SoapResponse UnifiedResponse = new SoapResponse();
            // The serialized document goes through the response transformation chosen by
            // Facturador and Proceso. LISTAR_DOCUMENTOS and DESCARGAR_DOCUMENTO therefore reach
            // the same builder but can select different transformations.
            string XmlResponse = XsltTransformation.TransformarXML(XmlFormat.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
            UnifiedResponse.Xml = XmlResponse;

            return UnifiedResponse;
        }

        /// <summary>
        /// Turns a download result into the result/result_document layout. Each file adds five
        /// sibling elements: file_name, type, file_mime_type, xml_data and pdf_data. A file whose
        /// Type equals DOCUMENTOPDF is written to the temp folder and placed in xml_data as Base64
        /// with mime application/pdf. Any other file has its unzipped XML placed in xml_data with
        /// mime application/xml. pdf_data is appended empty in both cases.
        /// </summary>
        private static string GetXMLResult(ServiceFreeRiskDescargarDocumento.GeneralResultType _GeneralResultType, bool checkAutorizado)
        {
            //Se crea el documento morfologia...
            string Morfology = "<result><result_code/><result_message/><result_observations/><result_document/></result>";
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.LoadXml(Morfology);

            //Se setea los valores basicos del 1.0
            XmlNode NodeResultCode = xmlFile.SelectSingleNode("result/result_code");
            // Same header filling as ListarDocumentos: null message or observations become empty
            // text.
            NodeResultCode.InnerText = _GeneralResultType.ResultCode.ToString();

            XmlNode NodeResultMessage = xmlFile.SelectSingleNode("result/result_message");
            NodeResultMessage.InnerText = string.IsNullOrEmpty(_GeneralResultType.ResultMessage) ? string.Empty : _GeneralResultType.ResultMessage;

            XmlNode NodeResultObservations = xmlFile.SelectSingleNode("result/result_observations");
            NodeResultObservations.InnerText = string.IsNullOrEmpty(_GeneralResultType.Observations) ? string.Empty : _GeneralResultType.Observations;

            #region "Llenar Información del Xml..."

            XmlNode NodeResultDocument = xmlFile.SelectSingleNode("result/result_document");

            //Recorremos el xml...
            if (_GeneralResultType.ResultantFileList != null)
            {
                foreach (ServiceFreeRiskDescargarDocumento.DocumentFileType fileData in _GeneralResultType.ResultantFileList)
                {
                    //Se obtiene los datos del Xml...
                    XmlNode NodeFileName = xmlFile.CreateNode(XmlNodeType.Element, "file_name", null);
                    // As in ListarDocumentos, a file without FileName, Type or FileMimeType throws
                    // NullReferenceException at these ToString calls.
                    NodeFileName.InnerText = fileData.FileName.ToString();

                    XmlNode NodeType = xmlFile.CreateNode(XmlNodeType.Element, "type", null);
                    NodeType.InnerText = fileData.Type.ToString();

                    XmlNode NodeMimeType = xmlFile.CreateNode(XmlNodeType.Element, "file_mime_type", null);
                    NodeMimeType.InnerText = fileData.FileMimeType.ToString();

                    XmlNode NodeXmlData = xmlFile.CreateNode(XmlNodeType.Element, "xml_data", null);
                    XmlNode NodePdfData = xmlFile.CreateNode(XmlNodeType.Element, "pdf_data", null);

                    // With checkAutorizado true, F001.zip gives entry name F001_1.xml; with false
                    // it gives F001.xml.
                    string sufijo = checkAutorizado ? "_1.xml" : ".xml";

                    // The test uses the text just written from fileData.Type, so only an exact
                    // match with DOCUMENTOPDF counts as a PDF.
                    if (NodeType.InnerText.Equals(DOCUMENTOPDF))
                    {
                        //Se convierte el archivo...
                        byte[] pdfFinalToByte = UnZip(fileData.FileData);
                        // RutaArchivoTemporal rejects names that resolve outside the temp folder.
                        // An existing file with the same name is overwritten.
                        using (Stream stream = new FileStream(RutaArchivoTemporal(fileData.FileName), FileMode.Create, FileAccess.Write))
                        {
                            stream.Write(pdfFinalToByte, 0, pdfFinalToByte.Length);
                        }
                        string base64Pdf = Convert.ToBase64String(pdfFinalToByte);

                        // In this layout the Base64 PDF goes into xml_data, not pdf_data.
                        NodeXmlData.InnerXml = base64Pdf;
                        NodeMimeType.InnerText = "application/pdf";
                    }
                    else
                    {
                        // XML entries are unzipped by name and cleaned through RemoverNodoEncoding
                        // before being parsed into xml_data.
                        NodeXmlData.InnerXml = XsltTransformation.RemoverNodoEncoding(Helper_FreeRiskEcuador.UnZip(fileData.FileData, fileData.FileName.Replace(".zip", sufijo)));
                        NodeMimeType.InnerText = "application/xml";
                    }

                    //Se incrusta el nodo al documento y se pobla...
                    NodeResultDocument.AppendChild(NodeFileName);
                    NodeResultDocument.AppendChild(NodeType);
                    NodeResultDocument.AppendChild(NodeMimeType);
                    NodeResultDocument.AppendChild(NodeXmlData);
                    // pdf_data is appended for every file even though nothing is written into it.
                    NodeResultDocument.AppendChild(NodePdfData);
                }
            }

            #endregion

            // Returns the serialized document, ready for XsltTransformation.
            return xmlFile.InnerXml;
        }

        /// <summary>
        /// Sends one getDownloads request for the given format code, using the filters under
        /// parametros_adicionales/filtros, and returns the raw service result. The endpoint address
        /// comes from app settings. Any exception is rethrown as a plain Exception with the
        /// original message.
        /// </summary>
        private static ServiceFreeRiskDescargarDocumento.GeneralResultType ListarDocumentos_XML(SoapRequest _Request, string FileFormatType)
        {
            try
            {
                //Se carga la información de los parámetros adicionales
                XmlDocument xmlParametersAdditional = new XmlDocument();
                // Parameters are parsed again here, independently of InicializarParametros, so a
                // listing parses the same XML three times.
                xmlParametersAdditional.LoadXml(_Request.Xml_parametros_adicionales);

                //Fecha desde (obligatoria)
                DateTime DocumentDateBeginning = DateTime.MinValue;
                // Missing or empty dates fall back to MinValue and MaxValue. For example, a
                // request with only documment_date_end gets MinValue up to that date.
                if (xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning") != null
                    && !string.IsNullOrEmpty(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning").InnerText))
                    DocumentDateBeginning = Convert.ToDateTime(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning").InnerText);

                //Fecha hasta (obligatoria)
                DateTime DocumentDateEnd = DateTime.MaxValue;
                if (xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_end") != null
                    && !string.IsNullOrEmpty(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_end").InnerText))
                    DocumentDateEnd = Convert.ToDateTime(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_end").InnerText);

                //Fecha de sistema (nunca se utiliza)
                DateTime SystemDateBeginning = DateTime.MinValue;
                DateTime SystemDateEnd = DateTime.MaxValue;

                //Parametros opcionales...
                string DocumentType = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_type") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_type").InnerText : string.Empty;
                // Absent receiver filters become empty strings sent in the receiver
                // TaxIdentification.
                string ReceiverTaxIdCountry = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_country") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_country").InnerText : string.Empty;
                string ReceiverTaxIdNumber = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_number") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_number").InnerText : string.Empty;
                string ReceiverTaxIdType = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_type") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_type").InnerText : string.Empty;
                string Environment = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/environment") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/environment").InnerText : string.Empty;
                string DocumentId = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_id") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_id").InnerText : string.Empty;

                #region "Cargar Documentos"

                ServiceFreeRiskDescargarDocumento.GetDocumentType objDescargarDocumentos = new ServiceFreeRiskDescargarDocumento.GetDocumentType()
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                // The sender is always the company from the thread-static fields.
                ServiceFreeRiskDescargarDocumento.Subject mSender = new ServiceFreeRiskDescargarDocumento.Subject
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                ServiceFreeRiskDescargarDocumento.Subject mReceiver = new ServiceFreeRiskDescargarDocumento.Subject()
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = ReceiverTaxIdCountry,
                        TaxIdNumber = ReceiverTaxIdNumber,
                        TaxIdType = ReceiverTaxIdType
                    }
                };

                // The caller's FileFormatType is the only requested type. That lets
                // ListarDocumentos make separate XML and PDF calls with otherwise identical
                // filters.
                objDescargarDocumentos.TypeRequest = new string[] { FileFormatType };
                objDescargarDocumentos.EFacturaService = EFacturaService;
                objDescargarDocumentos.FieldFilter = new ServiceFreeRiskDescargarDocumento.FieldFilterType
                {
                    DocType = DocumentType,
                    Sender = mSender,
                    DocDateBeginning = DocumentDateBeginning,
                    DocDateEnd = DocumentDateEnd,
                    Environment = Environment,
                    Receiver = mReceiver,
                    DocIdentification = DocumentId,
                    SystemDateBeginning = SystemDateBeginning,
                    SystemDateEnd = SystemDateEnd
                };
                // This replaces the TaxIdentification set in the initializer above with the same
                // company values.
                objDescargarDocumentos.TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType()
                {
                    TaxIdCountry = CompanyTaxIdCountry,
                    TaxIdNumber = CompanyTaxIdNumber,
                    TaxIdType = CompanyTaxIdType
                };

                #endregion

                #region "Validamos Certificados para realizar peticiones SOAP..."

                // Loaded without a password, like every method here except CargarDocumento_TEST.
                X509Certificate2 _cert = new X509Certificate2(Certificate_Path);

                ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortTypeClient _wsDynamics = new ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortTypeClient();

                //Se carga el certificado en la url de produccion (no hay certificados de pruebas)
                string EndpointKey = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "FreeRisk_DownloadsDocuments_Prod" : "FreeRisk_DownloadsDocuments_Test";
                // PRODUCCION reads the FreeRisk_DownloadsDocuments_Prod key and anything else
                // reads FreeRisk_DownloadsDocuments_Test. A missing key gives null, the
                // EndpointAddress constructor then throws ArgumentNullException, and the catch
                // below rethrows it.
                string EndpointValue = ConfigurationManager.AppSettings[EndpointKey];
                _wsDynamics.Endpoint.Address = new EndpointAddress(EndpointValue);

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                // This inspector is built with only the credentials, without the log flag and
                // folder that the send and state methods pass.
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password));

                #endregion

                // The result object, with its possibly null ResultantFileList, is returned
                // unchanged for ListarDocumentos to read.
                ServiceFreeRiskDescargarDocumento.GeneralResultType objDocumentFileType = _wsDynamics.getDownloads(objDescargarDocumentos);

                //Cerramos la conexion!
                _wsDynamics.Close();

                //Valores del xml resultado de la consulta de free risk.
                return objDocumentFileType;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same request as ListarDocumentos_XML, kept separately for the PDF call. Filter, endpoint
        /// and inspector handling match line for line, so a change to one usually belongs in both.
        /// </summary>
        private static ServiceFreeRiskDescargarDocumento.GeneralResultType ListarDocumentos_PDF(SoapRequest _Request, string FileFormatType)
        {
            try
            {
                //Se carga la información de los parámetros adicionales
                XmlDocument xmlParametersAdditional = new XmlDocument();
                xmlParametersAdditional.LoadXml(_Request.Xml_parametros_adicionales);

                //Fecha desde (obligatoria)
                DateTime DocumentDateBeginning = DateTime.MinValue;
                // Same open-range date defaults as the XML call, so both halves of one listing
                // cover the same period.
                if (xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning") != null
                    && !string.IsNullOrEmpty(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning").InnerText))
                    DocumentDateBeginning = Convert.ToDateTime(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_beginning").InnerText);

                //Fecha hasta (obligatoria)
                DateTime DocumentDateEnd = DateTime.MaxValue;
                if (xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_end") != null
                    && !string.IsNullOrEmpty(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_end").InnerText))
                    DocumentDateEnd = Convert.ToDateTime(xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_date_end").InnerText);

                //Fecha de sistema (nunca se utiliza)
                DateTime SystemDateBeginning = DateTime.MinValue;
                DateTime SystemDateEnd = DateTime.MaxValue;

                //Parametros opcionales...
                string DocumentType = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_type") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_type").InnerText : string.Empty;
                string ReceiverTaxIdCountry = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_country") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_country").InnerText : string.Empty;
                string ReceiverTaxIdNumber = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_number") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_number").InnerText : string.Empty;
                string ReceiverTaxIdType = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_type") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/client_tax_id_type").InnerText : string.Empty;
                string Environment = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/environment") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/environment").InnerText : string.Empty;
                string DocumentId = xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_id") != null ? xmlParametersAdditional.SelectSingleNode("parametros_adicionales/filtros/documment_id").InnerText : string.Empty;

                #region "Cargar Documentos"

                ServiceFreeRiskDescargarDocumento.GetDocumentType objDescargarDocumentos = new ServiceFreeRiskDescargarDocumento.GetDocumentType()
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                ServiceFreeRiskDescargarDocumento.Subject mSender = new ServiceFreeRiskDescargarDocumento.Subject
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = CompanyTaxIdCountry,
                        TaxIdNumber = CompanyTaxIdNumber,
                        TaxIdType = CompanyTaxIdType
                    }
                };

                ServiceFreeRiskDescargarDocumento.Subject mReceiver = new ServiceFreeRiskDescargarDocumento.Subject
                {
                    TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType
                    {
                        TaxIdCountry = ReceiverTaxIdCountry,
                        TaxIdNumber = ReceiverTaxIdNumber,
                        TaxIdType = ReceiverTaxIdType
                    }
                };

                // Receives DOCUMENTOPDF from ListarDocumentos as its single requested type.
                objDescargarDocumentos.TypeRequest = new string[] { FileFormatType };
                objDescargarDocumentos.EFacturaService = EFacturaService;
                objDescargarDocumentos.FieldFilter = new ServiceFreeRiskDescargarDocumento.FieldFilterType
                {
                    DocType = DocumentType,
                    Sender = mSender,
                    DocDateBeginning = DocumentDateBeginning,
                    DocDateEnd = DocumentDateEnd,
                    Environment = Environment,
                    Receiver = mReceiver,
                    DocIdentification = DocumentId,
                    SystemDateBeginning = SystemDateBeginning,
                    SystemDateEnd = SystemDateEnd
                };
                objDescargarDocumentos.TaxIdentification = new ServiceFreeRiskDescargarDocumento.TaxIdentificationType()
                {
                    TaxIdCountry = CompanyTaxIdCountry,
                    TaxIdNumber = CompanyTaxIdNumber,
                    TaxIdType = CompanyTaxIdType
                };

                #endregion

                #region "Validamos Certificados para realizar peticiones SOAP..."

                X509Certificate2 _cert = new X509Certificate2(Certificate_Path);

                ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortTypeClient _wsDynamics = new ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortTypeClient();

                //Se carga el certificado en la url de produccion (no hay certificados de pruebas)
                string EndpointKey = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "FreeRisk_DownloadsDocuments_Prod" : "FreeRisk_DownloadsDocuments_Test";
                // Same app-settings lookup as the XML call, so both calls in one listing reach the
                // same endpoint.
                string EndpointValue = ConfigurationManager.AppSettings[EndpointKey];
                _wsDynamics.Endpoint.Address = new EndpointAddress(EndpointValue);

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password));

                #endregion

                ServiceFreeRiskDescargarDocumento.GeneralResultType objDocumentFileType = _wsDynamics.getDownloads(objDescargarDocumentos);

                //Cerramos la conexion!
                _wsDynamics.Close();

                //Valores del xml resultado de la consulta de free risk.
                return objDocumentFileType;
            }
            catch (Exception ex)
            {
                // Rethrows with the message only, as the XML call does.
                throw new Exception(ex.Message);
            }
        }

        #endregion
        //Función para Descomprimir

        public static byte[] UnZip(byte[] zipfile)
        {
            // Decompresses the last entry of an in-memory zip and returns its bytes. With three
            // entries the index is 2. An archive with no entries gives index -1, and the indexer
            // throws ArgumentOutOfRangeException. Entry names are decoded as UTF-8.
            byte[] data;
            using (var zipFileStream = new MemoryStream(zipfile))
            {
                // leaveOpen is true, but the enclosing using still disposes the memory stream
                // after the archive.
                using (var zip = new ZipArchive(zipFileStream, ZipArchiveMode.Read, true, System.Text.Encoding.UTF8))
                {
                    var state = zip.Entries.Count() - 1;
                    var entry = zip.Entries[state];
                    using (var content = entry.Open())
                    {
                        // The entry stream is read to its end before it and the archive are
                        // disposed.
                        data = ReadFully(content);

                    }

                }

            }
            return data;
        }

        /// <summary>
        /// Copies a stream into a byte array in chunks of up to 16 KB (16,384 bytes) until Read
        /// returns 0. A 40,000-byte stream read in full chunks arrives as 16,384, 16,384 and 7,232
        /// bytes. The input stream is not disposed here; the caller owns it.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Maps a file name sent by the service to a full path inside the temp folder. It throws
        /// when the name would resolve anywhere else.
        /// </summary>
        private static string RutaArchivoTemporal(string nombreArchivo)
        {
            // Every temporary file is resolved under the system temp folder (GetTempPath, e.g.
            // /tmp/). GetFullPath folds any ".." segments before the prefix check. For example,
            // "a.pdf" becomes /tmp/a.pdf and passes, while "../a.pdf" becomes /a.pdf and throws.
            string carpetaBase = Path.GetFullPath(Path.GetTempPath());
            string ruta = Path.GetFullPath(Path.Combine(carpetaBase, nombreArchivo));
            // The trailing separator on carpetaBase makes the check require the folder itself. A
            // path like /tmpX/a.pdf does not pass. Path.Combine returns a rooted name
            // unchanged, so "/a.pdf" fails the prefix test and throws too.
            if (!ruta.StartsWith(carpetaBase, StringComparison.OrdinalIgnoreCase))
                throw new Exception("Nombre de archivo no valido: " + nombreArchivo);
            return ruta;
        }

        /// <summary>
        /// Funcion exclusiva para guardar los archivos PDF en archivos si ellos estan en base64
        /// </summary>
        private static void obtenerPDF(string ruta_Pdf, string nombreFactura, string archivo)
        {
            // Writes a PDF given as text into a folder, creating the folder first if needed. The
            // path is joined with a backslash: ruta_Pdf C:\pdf and nombreFactura F001 give
            // C:\pdf\F001.pdf. An existing file is overwritten.
            string archivoPdf = archivo;
            try
            {

                if (!Directory.Exists(ruta_Pdf))
                {
                    Directory.CreateDirectory(ruta_Pdf);
                }

                // Helper_FreeRiskEcuador.ConvertToBytes turns the text into the bytes that are
                // written to the file.
                byte[] bytes = Helper_FreeRiskEcuador.ConvertToBytes(archivoPdf);

                using (Stream stream = new FileStream(ruta_Pdf + "\\" + nombreFactura + ".pdf", FileMode.Create, FileAccess.Write))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

            }
            catch (Exception)
            {
            }

        }

        #region "EstadoDocumento"

        /// <summary>
        /// Production state query for one document. It reads filtros/documment_type and
        /// filtros/documment_id and sends them with the company tax id to getDocumentsState. The
        /// returned state goes through GetXMLResult and then the response transformation. Errors
        /// are rethrown with the message and the inner exception text joined in one string.
        /// </summary>
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                //Parámetros propios de la petición...
                string documment_type = clsXMLFile.GetValueNodo("parametros_adicionales/filtros/documment_type", "");
                // Empty type or id values are sent empty; this method requires neither.
                string documentmnt_id = clsXMLFile.GetValueNodo("parametros_adicionales/filtros/documment_id", "");

                #region "Cargar Parámetros a la estructura de FreeRisk"

                ServiceFreeRiskEstadoDocumento.TaxIdentificationType objTaxId = new ServiceFreeRiskEstadoDocumento.TaxIdentificationType()
                {
                    TaxIdCountry = CompanyTaxIdCountry,
                    TaxIdNumber = CompanyTaxIdNumber,
                    TaxIdType = CompanyTaxIdType
                };

                // The state request carries the document type and id with the company identity,
                // with no date or receiver filters.
                ServiceFreeRiskEstadoDocumento.DocumentsState objDocumentsState = new ServiceFreeRiskEstadoDocumento.DocumentsState()
                {
                    DocId = documentmnt_id,
                    DocType = documment_type,
                    EFacturaService = EFacturaService,
                    TaxIdentification = objTaxId
                };

                #endregion

                #region "Validamos Certificados para realizar peticiones SOAP..."

                // The certificate is loaded without a password and the inspector gets the log
                // settings, as in the production send.
                X509Certificate2 _cert = new X509Certificate2(Certificate_Path);
                ServiceFreeRiskEstadoDocumento.DocumentsStatePortTypeClient _wsDynamics = new ServiceFreeRiskEstadoDocumento.DocumentsStatePortTypeClient();

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password, GuardarLog, RutaLog));

                #endregion

                #region "Verifica si guarda documentos ó realiza el proceso de envío..."

                ServiceFreeRiskEstadoDocumento.DoccumentsStateResultType Resultado = new ServiceFreeRiskEstadoDocumento.DoccumentsStateResultType();
                // The stop-send setting also governs state queries. Any value other than N returns
                // the placeholder reply below.
                if (ConfigurationManager.AppSettings["GenerarArchivo_DetenerEnvioDocumento"] == "N")
                {
                    Resultado = _wsDynamics.getDocumentsState(objDocumentsState);
                }
                else
                {
                    SoapResponse Response = new SoapResponse();
                    // In this placeholder, the authorization number, URL, observations and access
                    // code are filler text, not data from the service.
                    Response.Xml = "<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><result_code>1</result_code><result_message>Documento XML generado correctamente</result_message><result_authorization_number>XML generado</result_authorization_number><result_url>XML generado</result_url><result_observations>XML generado</result_observations><result_access_code>XML generado</result_access_code></respuesta_facturador></respuesta>";
                    return Response;
                }

                #endregion

                _wsDynamics.Close();

                #region "Se transforma la respuesta Xml"
                
                // The state-result overload of GetXMLResult is picked by the argument type.
                var respuestaxml = GetXMLResult(Resultado);

                //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
                SoapResponse UnifiedResponse = new SoapResponse();
                string XmlResponse = XsltTransformation.TransformarXML(respuestaxml.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                UnifiedResponse.Xml = XmlResponse;

                #endregion

                return UnifiedResponse;
            }
            catch (Exception ex)
            {
                // The inner exception's text is embedded in the message, because the new exception
                // does not carry the original as its inner exception.
                throw new Exception(string.Format("Error Message:{0} - InnerException: {1}", ex.Message, ex.InnerException));
            }
        }

        #endregion

        #region "CargarCliente"

        /// <summary>
        /// Production send of a client record. The client XML is validated against the schema for
        /// the mapped folder and converted by GetTxtCliente to one pipe-separated line. That text
        /// is zipped and published through the document-loading service. Capture and stop-send
        /// settings work as in CargarDocumento; the SecurityProtocol call is not made here.
        /// </summary>
        private static SoapResponse CargarCliente(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                var file_mime_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_mime_type", "");
                var file_name = clsXMLFile.GetValueNodo("parametros_adicionales/file_name", "");
                var file_format_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_format_type", "");
                var reference = clsXMLFile.GetValueNodo("parametros_adicionales/reference", "");
                var zip_name = clsXMLFile.GetValueNodo("parametros_adicionales/zip_name", "");
                var documment_type = clsXMLFile.GetValueNodo("parametros_adicionales/documment_type", "");

                string Directorio = string.Empty;
                // Same mapping as CargarDocumento plus CLIENTES, which maps to Cliente, so
                // clientes also gives Cliente.
                switch (documment_type.ToUpper())
                {
                    case "FACTURAS":
                        Directorio = "Factura";
                        break;
                    case "NOTACREDITO":
                        Directorio = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        Directorio = "NotaDebito";
                        break;
                    case "RETENCION":
                        Directorio = "Retencion";
                        break;
                    case "REMISION":
                        Directorio = "Remision";
                        break;
                    case "CLIENTES":
                        Directorio = "Cliente";
                        break;
                    default:
                        Directorio = string.Empty;
                        break;
                }

                //Se valida el xml
                string rptaValidacion = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, Directorio);
                // Schema validation runs before GetTxtCliente, so a schema error is reported
                // before any required-field check.
                if (!string.IsNullOrEmpty(rptaValidacion))
                    throw new Exception(rptaValidacion);

                //Se obtiene formato txt a través del xml
                string XmlToTxt = GetTxtCliente(_Request.Xml_peticion);

                #region "Cargar Parámetros a la estructura de FreeRisk"
                
                // The payload is the pipe-separated text, not the XML, compressed under file_name,
                // with zip_name as the document label.
                ServiceFreeRiskCargarDocumento.DocumentFileType docDocument = new ServiceFreeRiskCargarDocumento.DocumentFileType
                {
                    Type = file_format_type,
                    FileData = Helper_FreeRiskEcuador.Zip(XmlToTxt, file_name).ToArray(),
                    FileMimeType = file_mime_type,
                    FileName = zip_name
                };

                ServiceFreeRiskCargarDocumento.LoadsDocument objLoadsDocument = new ServiceFreeRiskCargarDocumento.LoadsDocument();
                objLoadsDocument.EFacturaService = EFacturaService;
                objLoadsDocument.Reference = reference;
                objLoadsDocument.TaxIdentification = new ServiceFreeRiskCargarDocumento.TaxIdentificationType
                {
                    TaxIdCountry = CompanyTaxIdCountry,
                    TaxIdNumber = CompanyTaxIdNumber,
                    TaxIdType = CompanyTaxIdType
                };

                List<ServiceFreeRiskCargarDocumento.DocumentFileType> Lstdoc = new List<ServiceFreeRiskCargarDocumento.DocumentFileType>();
                Lstdoc.Add(docDocument);
                // Exactly one document per request, as in the document send.
                objLoadsDocument.DocumentList = Lstdoc.ToArray();

                #endregion

                #region "Validamos Certificados para realizar peticiones SOAP..."

                X509Certificate2 _cert = new X509Certificate2(Certificate_Path);
                ServiceFreeRiskCargarDocumento.LoadsDocumentsPortTypeClient _wsDynamics = new ServiceFreeRiskCargarDocumento.LoadsDocumentsPortTypeClient();

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password, GuardarLog, RutaLog));
                
                #endregion

                //Guardar documentos...
                if (ConfigurationManager.AppSettings["GenerarArchivo_Habilitado"] == "S")
                {
                    //Descargamos variables del app config...
                    string RutaDocumentoGenerado = ConfigurationManager.AppSettings["GenerarArchivo_Ruta"];
                    string Extension = ConfigurationManager.AppSettings["GenerarArchivo_ExtensionFile"];
                    bool AgregarCabecera = ConfigurationManager.AppSettings["GenerarArchivo_AgregarCabecera"] == "S";

                    // Capture files land under GenerarArchivo_Ruta and the mapped folder, named
                    // after file_name without its extension.
                    _wsDynamics.Endpoint.Behaviors.Add(new InspectorFileDocumentBehavior(Request_Username, Request_Password, true, Path.Combine(RutaDocumentoGenerado, Directorio), Path.GetFileNameWithoutExtension(file_name), Extension, AgregarCabecera));
                }

                #region "Verifica si guarda documentos ó realiza el proceso de envío..."

                ServiceFreeRiskCargarDocumento.GeneralResultType Resultado = new ServiceFreeRiskCargarDocumento.GeneralResultType();
                // Only N sends. Any other value returns the fixed success reply below, which skips
                // the transformation.
                if (ConfigurationManager.AppSettings["GenerarArchivo_DetenerEnvioDocumento"] == "N")
                {
                    Resultado = _wsDynamics.publishDocument(objLoadsDocument);
                }
                else
                {
                    SoapResponse Response = new SoapResponse();
                    Response.Xml = "<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><result_code>1</result_code><result_message>Documento XML generado correctamente</result_message><result_observations/></respuesta_facturador></respuesta>";
                    return Response;
                }

                #endregion

                _wsDynamics.Close();

                //Se crea el StringBuilder con todos los valores esperados de la respuesta...
                StringBuilder xmlResult = new StringBuilder();
                // Same three-element result as the document send, transformed with the caller's
                // Facturador and Proceso.
                xmlResult.AppendFormat("<result_code>{0}</result_code>", Resultado.ResultCode);
                xmlResult.AppendFormat("<result_message>{0}</result_message>", Resultado.ResultMessage);
                xmlResult.AppendFormat("<result_observations>{0}</result_observations>", Resultado.Observations);

                //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
                SoapResponse UnifiedResponse = new SoapResponse();
                string XmlResponse = XsltTransformation.TransformarXML(xmlResult.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                UnifiedResponse.Xml = XmlResponse;

                return UnifiedResponse;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region "Consultar XML URL"

        /// <summary>
        /// Builds the state result. The service's status code arrives in ResultMessage and is
        /// written to result_code, while result_message gets a readable text. For example, PTE_AUT
        /// gives result_code PTE_AUT and result_message PENDIENTE DE AUTORIZACIÓN SRI. An unknown
        /// or null code falls to the default case and leaves result_message empty.
        /// </summary>
        private static string GetXMLResult(ServiceFreeRiskEstadoDocumento.DoccumentsStateResultType _DoccumentsStateResultType)
        {
            string Mensaje = string.Empty;
            switch (_DoccumentsStateResultType.ResultMessage)
            {
                case "ERROR":
                    Mensaje = "ERROR";
                    break;
                case "NO_ENC":
                    Mensaje = "NO ENCONTRADO EN LA PLATAFORMA";
                    break;
                case "PTE_AUT":
                    Mensaje = "PENDIENTE DE AUTORIZACIÓN SRI";
                    break;
                case "NO_AUT":
                    Mensaje = "NO AUTORIZADO POR SRI";
                    break;
                case "AUTOR":
                    Mensaje = "AUTORIZADO POR SRI";
                    break;
                default:
                    Mensaje = string.Empty;
                    break;
            }

            //Se crea el StringBuilder con todos los valores esperados de la respuesta...
            StringBuilder xmlResult = new StringBuilder();
            // SecurityElement.Escape replaces <, >, &, quotes and apostrophes with entities, so an
            // observation such as a<b becomes a&lt;b and the result still parses in the
            // transformation. A null value returns null and is written as nothing. Mensaje comes
            // from the fixed texts above and is inserted directly.
            xmlResult.AppendFormat("<result_code>{0}</result_code>", System.Security.SecurityElement.Escape(_DoccumentsStateResultType.ResultMessage));
            xmlResult.AppendFormat("<result_message>{0}</result_message>", Mensaje);
            xmlResult.AppendFormat("<result_observations>{0}</result_observations>", System.Security.SecurityElement.Escape(_DoccumentsStateResultType.Observations));
            xmlResult.AppendFormat("<result_authorization_number>{0}</result_authorization_number>", System.Security.SecurityElement.Escape(_DoccumentsStateResultType.AuthorizationNumber));
            xmlResult.AppendFormat("<result_url>{0}</result_url>", System.Security.SecurityElement.Escape(_DoccumentsStateResultType.Url));
            xmlResult.AppendFormat("<result_access_code>{0}</result_access_code>", System.Security.SecurityElement.Escape(_DoccumentsStateResultType.AccessCode));

            // Six sibling elements with no root, in a fixed order that the response transformation
            // receives.
            return xmlResult.ToString();
        }

        #endregion

        #region "Cargar Cliente TXT"

        /// <summary>
        /// Converts a client XML rooted at cliente into one line of 17 fields joined by | in a
        /// fixed order. Missing elements become empty fields. alta, razonSocial, codDoc, numeroDoc,
        /// email and ambiente must be present and non-empty; otherwise an exception names the
        /// field.
        /// </summary>
        private static string GetTxtCliente(string xml_cliente)
        {
            //Se carga el documeno
            XmlDocument xmlFile = new XmlDocument();
            // Malformed XML throws XmlException here. The calling method rethrows it with its
            // message.
            xmlFile.LoadXml(xml_cliente);

            //Se cargan todas las variables posibles a enviar					 
            string alta = xmlFile.SelectSingleNode("cliente/alta") != null ? xmlFile.SelectSingleNode("cliente/alta").InnerText : string.Empty;
            string numeroFactura = xmlFile.SelectSingleNode("cliente/numeroFactura") != null ? xmlFile.SelectSingleNode("cliente/numeroFactura").InnerText : string.Empty;
            string baseImponible = xmlFile.SelectSingleNode("cliente/baseImponible") != null ? xmlFile.SelectSingleNode("cliente/baseImponible").InnerText : string.Empty;
            string razonSocial = xmlFile.SelectSingleNode("cliente/razonSocial") != null ? xmlFile.SelectSingleNode("cliente/razonSocial").InnerText : string.Empty;
            string codDoc = xmlFile.SelectSingleNode("cliente/codDoc") != null ? xmlFile.SelectSingleNode("cliente/codDoc").InnerText : string.Empty;
            string numeroDoc = xmlFile.SelectSingleNode("cliente/numeroDoc") != null ? xmlFile.SelectSingleNode("cliente/numeroDoc").InnerText : string.Empty;
            string email = xmlFile.SelectSingleNode("cliente/email") != null ? xmlFile.SelectSingleNode("cliente/email").InnerText : string.Empty;
            string telefono = xmlFile.SelectSingleNode("cliente/telefono") != null ? xmlFile.SelectSingleNode("cliente/telefono").InnerText : string.Empty;
            string fax = xmlFile.SelectSingleNode("cliente/fax") != null ? xmlFile.SelectSingleNode("cliente/fax").InnerText : string.Empty;
            string contacto = xmlFile.SelectSingleNode("cliente/contacto") != null ? xmlFile.SelectSingleNode("cliente/contacto").InnerText : string.Empty;
            string direccion = xmlFile.SelectSingleNode("cliente/direccion") != null ? xmlFile.SelectSingleNode("cliente/direccion").InnerText : string.Empty;
            string poblacion = xmlFile.SelectSingleNode("cliente/poblacion") != null ? xmlFile.SelectSingleNode("cliente/poblacion").InnerText : string.Empty;
            string departamento = xmlFile.SelectSingleNode("cliente/departamento") != null ? xmlFile.SelectSingleNode("cliente/departamento").InnerText : string.Empty;
            string pais = xmlFile.SelectSingleNode("cliente/pais") != null ? xmlFile.SelectSingleNode("cliente/pais").InnerText : string.Empty;
            string ambiente = xmlFile.SelectSingleNode("cliente/ambiente") != null ? xmlFile.SelectSingleNode("cliente/ambiente").InnerText : string.Empty;
            string tiporecepcion = xmlFile.SelectSingleNode("cliente/tipoRecepcion") != null ? xmlFile.SelectSingleNode("cliente/tipoRecepcion").InnerText : string.Empty;
            string idioma = xmlFile.SelectSingleNode("cliente/idioma") != null ? xmlFile.SelectSingleNode("cliente/idioma").InnerText : string.Empty;

            #region "Validaciones Obligatorias..."

            // The checks run in this order, so only the first missing field is reported.
            if (string.IsNullOrEmpty(alta))
                throw new Exception("La propiedad 'alta' no puede ser vacia.");

            if (string.IsNullOrEmpty(razonSocial))
                throw new Exception("La propiedad 'razonSocial' no puede ser vacia.");

            if (string.IsNullOrEmpty(codDoc))
                throw new Exception("La propiedad 'codDoc' (Tipo de Documento) no puede ser vacia.");

            if (string.IsNullOrEmpty(numeroDoc))
                throw new Exception("La propiedad 'numeroDoc' (Número de Documento) no puede ser vacia.");

            if (string.IsNullOrEmpty(email))
                throw new Exception("La propiedad 'email' no puede ser vacia.");

            if (string.IsNullOrEmpty(ambiente))
                throw new Exception("La propiedad 'ambiente' no puede ser vacia.");

            #endregion

            // With only the required fields set to A, R, D, N, E and V, the result is
            // A|||R|D|N|E||||||||V||. That is sixteen separators for seventeen positions, with the
            // last two, tipoRecepcion and idioma, empty.
            StringBuilder txtResult = new StringBuilder();

            txtResult.Append(alta + "|");
            txtResult.Append(numeroFactura + "|");
            txtResult.Append(baseImponible + "|");
            txtResult.Append(razonSocial + "|");
            txtResult.Append(codDoc + "|");
            txtResult.Append(numeroDoc + "|");
            txtResult.Append(email + "|");
            txtResult.Append(telefono + "|");
            txtResult.Append(fax + "|");
            txtResult.Append(contacto + "|");
            txtResult.Append(direccion + "|");
            txtResult.Append(poblacion + "|");
            txtResult.Append(departamento + "|");
            txtResult.Append(pais + "|");
            txtResult.Append(ambiente + "|");
            txtResult.Append(tiporecepcion + "|");
            // The last field has no trailing separator.
            txtResult.Append(idioma);

            return txtResult.ToString();
        }

        #endregion

        #region "TEST"

        #region "Cargar Cliente"
        /// <summary>
        /// Test twin of CargarCliente, built on the TESTFreeRisk_CargarDocumento types. It always
        /// calls publishDocument and does not consult the capture or stop-send settings.
        /// </summary>
        private static SoapResponse CargarCliente_TEST(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                var file_mime_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_mime_type", "");
                var file_name = clsXMLFile.GetValueNodo("parametros_adicionales/file_name", "");
                var file_format_type = clsXMLFile.GetValueNodo("parametros_adicionales/file_format_type", "");
                var reference = clsXMLFile.GetValueNodo("parametros_adicionales/reference", "");
                var zip_name = clsXMLFile.GetValueNodo("parametros_adicionales/zip_name", "");
                var documment_type = clsXMLFile.GetValueNodo("parametros_adicionales/documment_type", "");

                string Directorio = string.Empty;
                // Same folder mapping as the production client send, including CLIENTES.
                switch (documment_type.ToUpper())
                {
                    case "FACTURAS":
                        Directorio = "Factura";
                        break;
                    case "NOTACREDITO":
                        Directorio = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        Directorio = "NotaDebito";
                        break;
                    case "RETENCION":
                        Directorio = "Retencion";
                        break;
                    case "REMISION":
                        Directorio = "Remision";
                        break;
                    case "CLIENTES":
                        Directorio = "Cliente";
                        break;
                    default:
                        Directorio = string.Empty;
                        break;
                }

                //Se valida el xml
                string rptaValidacion = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, Directorio);
                if (!string.IsNullOrEmpty(rptaValidacion))
                    throw new Exception(rptaValidacion);

                //Se obtiene formato txt a través del xml
                string XmlToTxt = GetTxtCliente(_Request.Xml_peticion);

                #region "Cargar Parámetros a la estructura de FreeRisk"

                // The pipe-separated client text is zipped under file_name and labelled with
                // zip_name, as in production.
                TESTFreeRisk_CargarDocumento.DocumentFileType docDocument = new TESTFreeRisk_CargarDocumento.DocumentFileType
                {
                    Type = file_format_type,
                    FileData = Helper_FreeRiskEcuador.Zip(XmlToTxt, file_name).ToArray(),
                    FileMimeType = file_mime_type,
                    FileName = zip_name
                };

                TESTFreeRisk_CargarDocumento.LoadsDocument objLoadsDocument = new TESTFreeRisk_CargarDocumento.LoadsDocument();
                objLoadsDocument.EFacturaService = EFacturaService;
                objLoadsDocument.Reference = reference;
                objLoadsDocument.TaxIdentification = new TESTFreeRisk_CargarDocumento.TaxIdentificationType
                {
                    TaxIdCountry = CompanyTaxIdCountry,
                    TaxIdNumber = CompanyTaxIdNumber,
                    TaxIdType = CompanyTaxIdType
                };

                List<TESTFreeRisk_CargarDocumento.DocumentFileType> Lstdoc = new List<TESTFreeRisk_CargarDocumento.DocumentFileType>();
                Lstdoc.Add(docDocument);
                objLoadsDocument.DocumentList = Lstdoc.ToArray();

                #endregion

                #region "Validamos Certificados para realizar peticiones SOAP..."

                // Loaded without a password, unlike CargarDocumento_TEST.
                X509Certificate2 _cert = new X509Certificate2(Certificate_Path);
                TESTFreeRisk_CargarDocumento.LoadsDocumentsPortTypeClient _wsDynamics = new TESTFreeRisk_CargarDocumento.LoadsDocumentsPortTypeClient();

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password, GuardarLog, RutaLog));
                
                #endregion

                // The call is made directly, so a test client send reaches the service even when
                // GenerarArchivo_DetenerEnvioDocumento is not N.
                TESTFreeRisk_CargarDocumento.GeneralResultType Resultado = _wsDynamics.publishDocument(objLoadsDocument);
                _wsDynamics.Close();

                //Se crea el StringBuilder con todos los valores esperados de la respuesta...
                StringBuilder xmlResult = new StringBuilder();
                xmlResult.AppendFormat("<result_code>{0}</result_code>", Resultado.ResultCode);
                xmlResult.AppendFormat("<result_message>{0}</result_message>", Resultado.ResultMessage);
                xmlResult.AppendFormat("<result_observations>{0}</result_observations>", Resultado.Observations);

                //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
                SoapResponse UnifiedResponse = new SoapResponse();
                // The result is transformed with the same keys as the production client send.
                string XmlResponse = XsltTransformation.TransformarXML(xmlResult.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                UnifiedResponse.Xml = XmlResponse;

                return UnifiedResponse;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region "EstadoDocumento"

        /// <summary>
        /// Test twin of EstadoDocumento, built on the TESTFreeRisk_EstDocumento types and formatted
        /// by GetXMLResult_TEST. On failure it rethrows only the message.
        /// </summary>
        private static SoapResponse EstadoDocumento_TEST(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                //Parámetros propios de la petición...
                string documment_type = clsXMLFile.GetValueNodo("parametros_adicionales/filtros/documment_type", "");
                string documentmnt_id = clsXMLFile.GetValueNodo("parametros_adicionales/filtros/documment_id", "");

                #region "Cargar Parámetros a la estructura de FreeRisk"

                TESTFreeRisk_EstDocumento.TaxIdentificationType objTaxId = new TESTFreeRisk_EstDocumento.TaxIdentificationType()
                {
                    TaxIdCountry = CompanyTaxIdCountry,
                    TaxIdNumber = CompanyTaxIdNumber,
                    TaxIdType = CompanyTaxIdType
                };

                // Same request fields as production: document id, type, service identifier and
                // company tax id.
                TESTFreeRisk_EstDocumento.DocumentsState objDocumentsState = new TESTFreeRisk_EstDocumento.DocumentsState()
                {
                    DocId = documentmnt_id,
                    DocType = documment_type,
                    EFacturaService = EFacturaService,
                    TaxIdentification = objTaxId
                };

                #endregion

                #region "Validamos Certificados para realizar peticiones SOAP..."

                X509Certificate2 _cert = new X509Certificate2(Certificate_Path);
                TESTFreeRisk_EstDocumento.DocumentsStatePortTypeClient _wsDynamics = new TESTFreeRisk_EstDocumento.DocumentsStatePortTypeClient();

                _wsDynamics.ClientCredentials.ClientCertificate.Certificate = _cert;
                _wsDynamics.Endpoint.Behaviors.Add(new InspectorBehavior(Request_Username, Request_Password, GuardarLog, RutaLog));

                #endregion

                TESTFreeRisk_EstDocumento.DoccumentsStateResultType Resultado = new TESTFreeRisk_EstDocumento.DoccumentsStateResultType();

                #region "Verifica si guarda documentos ó realiza el proceso de envío..."

                // The stop-send rule applies to test state queries too: any value other than N
                // returns the placeholder reply.
                if (ConfigurationManager.AppSettings["GenerarArchivo_DetenerEnvioDocumento"] == "N")
                {
                    Resultado = _wsDynamics.getDocumentsState(objDocumentsState);
                }
                else
                {
                    SoapResponse Response = new SoapResponse();
                    Response.Xml = "<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><result_code>1</result_code><result_message>Documento XML generado correctamente</result_message><result_authorization_number>XML generado</result_authorization_number><result_url>XML generado</result_url><result_observations>XML generado</result_observations><result_access_code>XML generado</result_access_code></respuesta_facturador></respuesta>";
                    return Response;
                }

                #endregion

                _wsDynamics.Close();

                // The test result type has its own formatter because the proxy types differ.
                var respuestaxml = GetXMLResult_TEST(Resultado);

                //Se pasa el Xml respuesta a la transformación respectiva para obtener el xml en formato unificado ZENRILIN
                SoapResponse UnifiedResponse = new SoapResponse();
                string XmlResponse = XsltTransformation.TransformarXML(respuestaxml.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                UnifiedResponse.Xml = XmlResponse;

                return UnifiedResponse;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region "Consultar XML URL"

        /// <summary>
        /// Same status mapping as GetXMLResult, for the test result type. It writes the same six
        /// elements in the same order: result_code, result_message, result_observations,
        /// result_authorization_number, result_url, result_access_code.
        /// </summary>
        private static string GetXMLResult_TEST(TESTFreeRisk_EstDocumento.DoccumentsStateResultType _DoccumentsStateResultType)
        {
            string Mensaje = string.Empty;
            // A null or unlisted code falls to the default case and leaves result_message empty,
            // as in production.
            switch (_DoccumentsStateResultType.ResultMessage)
            {
                case "ERROR":
                    Mensaje = "ERROR";
                    break;
                case "NO_ENC":
                    Mensaje = "NO ENCONTRADO EN LA PLATAFORMA";
                    break;
                case "PTE_AUT":
                    Mensaje = "PENDIENTE DE AUTORIZACIÓN SRI";
                    break;
                case "NO_AUT":
                    Mensaje = "NO AUTORIZADO POR SRI";
                    break;
                case "AUTOR":
                    Mensaje = "AUTORIZADO POR SRI";
                    break;
                default:
                    Mensaje = string.Empty;
                    break;
            }

            //Se crea el StringBuilder con todos los valores esperados de la respuesta...
            StringBuilder xmlResult = new StringBuilder();
            xmlResult.AppendFormat("<result_code>{0}</result_code>", _DoccumentsStateResultType.ResultMessage);
            xmlResult.AppendFormat("<result_message>{0}</result_message>", Mensaje);
            xmlResult.AppendFormat("<result_observations>{0}</result_observations>", _DoccumentsStateResultType.Observations);
            xmlResult.AppendFormat("<result_authorization_number>{0}</result_authorization_number>", _DoccumentsStateResultType.AuthorizationNumber);
            xmlResult.AppendFormat("<result_url>{0}</result_url>", _DoccumentsStateResultType.Url);
            xmlResult.AppendFormat("<result_access_code>{0}</result_access_code>", _DoccumentsStateResultType.AccessCode);

            // Returned as six sibling elements with no root, as in the production formatter.
            return xmlResult.ToString();
        }
        #endregion

        #endregion
    }
}
