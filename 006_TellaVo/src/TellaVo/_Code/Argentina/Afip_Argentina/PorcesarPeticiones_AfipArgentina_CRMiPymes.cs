/*
 * Handles one request to the service behind FECredServicePortTypeClient. Procesar takes a lock,
 * InicializarParametros reads the options in Xml_parametros_adicionales into static fields and
 * sets up logging, and CargarDocumento fetches a token and sign, points the generated WCF client
 * at the endpoint for the chosen environment and dispatches on Proceso. For LISTAR_DOCUMENTOS,
 * getDocumentos_Afip deserializes Xml_peticion into the request type named by documment_type, adds
 * the credentials, calls the service and serializes the reply, which is then passed through an
 * XSLT transformation. These steps share data through static fields, so InicializarParametros must
 * run before CargarDocumento, and CargarDocumento before Send, which reads UrlServiceWeb.
 */
using RestSharp;
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using System.ServiceModel;
using TellaVo._Code.Afip_Argentina;
using TellaVo.ServiceAfip_ArgentinaCreditoMiPymes;

namespace TellaVo._Code.Argentina.Afip_Argentina
{
    public class PorcesarPeticiones_AfipArgentina_CRMiPymes
    {

        #region Propiedades
        /// <summary>
        /// Proceso is upper-cased before it is compared with these constants, and DocummentType
        /// before it is compared with MONTO_OBLIGADO, so callers may send either value in any case.
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string WSFECRED = "WSFECRED";
        private const string DOCUMENT_TYPE = "parametros_adicionales/documment_type";
        private const string MONTO_OBLIGADO = "CONSULTARMONTOOBLIGADORECEPCION";
        /// <summary>
        /// Per-request state: each Procesar call overwrites these static fields, and the other
        /// methods read them rather than taking them as arguments, so the lock in Procesar keeps
        /// one request's settings from mixing with another's.
        /// </summary>
        private static string UrlServiceWeb = "";
        private static string strValidacion = "";
        private static string DocummentType = "";
        private static string EnvironmentURL = "";
        private static string RutaLog = "";
        private static bool GuardarLog = false;
        /// <summary>
        /// Replaced by the instance getAccesoCliente returns on each CargarDocumento call.
        /// </summary>
        private static AccesoCliente oAccesoCliente = new AccesoCliente();
        private static readonly object SyncProcesar = new object();
        #endregion

        /// <summary>
        /// Procesa el xmlPeticion
        /// </summary>
        /// <param name="_Request">Estructura del SoapResquest</param>
        /// <returns>Devuelve SoapResponse</returns>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            lock (SyncProcesar)
            {
                try
                {
                    var response = new SoapResponse();
                    // Must come first: it sets DocummentType, EnvironmentURL and the Log settings
                    // that the rest of the request reads.
                    InicializarParametros(_Request);
                    Log.CreateLog("Iniciando Procesar - " + DocummentType, false, "");
                    response = CargarDocumento(_Request);
                    Log.CreateLog("Finalizando Procesar - " + DocummentType, false, "");
                    return response;
                }
                catch (Exception ex)
                {
                    Log.CreateLog("Error Procesar Sin detalles:" + ex.Message + "  - " + DocummentType, false, "");
                    // Every failure, including validation errors from InicializarParametros,
                    // leaves as an ArgumentException with only the message text.
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        /// <summary>
        /// Inicializa los parámetros a utlizar en SoapRequest
        /// </summary>
        /// <param name="_Request">Estructura del SoapResquest</param>
        private static void InicializarParametros(SoapRequest _Request)
        {
            var file = new TellaVo.Clases.ClsXMLFile(_Request.Xml_parametros_adicionales);

            DocummentType = file.GetValueNodo(DOCUMENT_TYPE, "");
            string Username = file.GetValueNodo("parametros_adicionales/username", "");
            string Password = file.GetValueNodo("parametros_adicionales/password", "");
            EnvironmentURL = file.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            string guardarLog = file.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = file.GetValueNodo("parametros_adicionales/ruta_log", "");

            // guardar_log rules: empty counts as 0, any value other than 1 or 0 is rejected, and 1
            // requires ruta_log. Example: guardar_log 0 with a ruta_log still creates the folder
            // but leaves GuardarLog false.
            guardarLog = string.IsNullOrEmpty(guardarLog) ? "0" : guardarLog;
            if (!guardarLog.Equals("1") && !guardarLog.Equals("0"))
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            if (guardarLog.Equals("1"))
                if (string.IsNullOrEmpty(RutaLog))
                    throw new Exception("La ruta del log es solicitada");
            if (!string.IsNullOrEmpty(RutaLog))
                if (!Directory.Exists(RutaLog))
                {
                    Directory.CreateDirectory(RutaLog);
                    Log.CreateLog(RutaLog, "Iniciando log", false, "");
                }

            // Convert.ToInt32("1") is 1 and Convert.ToBoolean(1) is true, so logging is on only
            // for guardar_log 1 with a non-empty ruta_log.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(guardarLog)) : false;
            Log.RutaLog = RutaLog;
            Log.bitLog = GuardarLog;

            // An empty environment_url means PRODUCCION. The check ignores case, so "pruebas" is
            // accepted, and any other value throws.
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRODUCCION" : EnvironmentURL;
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
        }

        /// <summary>
        /// Proceso de registro de documento en envio simple.
        /// </summary>
        /// <param name="_Request">Estructura del SoapResquest</param>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            // Paso holds the last step reached and is put in front of the error message, so an
            // error tagged CD006 happened while resolving the endpoint.
            string Paso = "CD001";
            var file = new TellaVo.Clases.ClsXMLFile(_Request.Xml_parametros_adicionales);
            try
            {
                Paso = "CD002";

                long cuit = Convert.ToInt64(file.GetValueNodo("parametros_adicionales/cuit", "0"));

                Log.CreateLog("Iniciando DocummentType:" + DocummentType, false, "");

                Paso = "CD003";
                strValidacion += "obtener acceso cliente; \r\n";
                // The returned object replaces the static oAccesoCliente, and its Token and Sign
                // are what getDocumentos_Afip copies into the request.
                oAccesoCliente = oAccesoCliente.getAccesoCliente(EnvironmentURL, _Request.Xml_parametros_adicionales, WSFECRED);

                Paso = "CD004";
                string Token = oAccesoCliente.Token;
                string Sign = oAccesoCliente.Sign;
                Log.CreateLog(string.Format("Iniciando Token, GenerationTime:{0}, ExpirationTime:{1}",
                    oAccesoCliente.GenerationTime, oAccesoCliente.ExpirationTime), false, "");
                Paso = "CD005";
                strValidacion += "cargando servicio; \r\n";


                FECredServicePortTypeClient ServiceSoapClient = new FECredServicePortTypeClient();
                string sURLAdd = "";
                // The environment chooses the appSettings key that holds the endpoint URL.
                if (EnvironmentURL.ToUpper().Equals("PRODUCCION"))
                    sURLAdd = "Afip_CRMiPymes_Produccion";
                else
                    sURLAdd = "Afip_CRMiPymes_Test";

                Paso = "CD006";
                // A key missing from the configuration gives null, and the EndpointAddress
                // constructor then throws, reported under CD006.
                string UrlSolicitud = ConfigurationManager.AppSettings[sURLAdd];

                UrlServiceWeb = UrlSolicitud;
                ServiceSoapClient.Endpoint.Address = new EndpointAddress(UrlSolicitud);

                Paso = "CD007";
                string datoAdicional = "";
                string strReferencia = string.Empty;

                // Only LISTAR_DOCUMENTOS is dispatched; any other Proceso ends in the exception
                // below.
                switch (_Request.Proceso.ToUpper())
                {
                    case LISTAR_DOCUMENTOS:
                        Paso = "CD010";
                        Log.CreateLog(string.Format("Consultar Sin Detalles - ServiceSoapClient: {0}, DocumentType: {1}",
                            ServiceSoapClient.Endpoint.Address.ToString() + " - " + ServiceSoapClient.Endpoint.ListenUri.ToString(),
                            DocummentType), false, "");

                        datoAdicional = getDocumentos_Afip(ServiceSoapClient, _Request.Xml_peticion, oAccesoCliente, DocummentType);

                        break;

                    default:
                        throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO] [ENVIAR_CLIENTE]");
                }
                Paso = "CD011";
                var _Response = new SoapResponse();
                var XslName = TipoXsltTransformation.Responses;
                // The serialized reply is turned into the caller's response format by
                // XsltTransformation.TransformarXML, which receives Facturador, Proceso and the
                // Responses kind alongside it.
                string XmlTransformado = XsltTransformation.TransformarXML(datoAdicional, _Request.Facturador, _Request.Proceso, XslName);
                Paso = "CD012";
                _Response.Xml = XmlTransformado;



                return _Response;
            }
            catch (Exception ex)
            {
                Log.CreateLog(Paso + " Error - Cargar Documento: " + ex.Message, false, "");
                // When getDocumentos_Afip fails, the message reads like "CD010 <error>,
                // seguimiento: <stage>, Cargar Documento".
                throw new ArgumentException(Paso + " " + ex.Message + ", Cargar Documento");
            }
        }

        /// <summary>
        /// Runs one query for the given document type and returns the service reply serialized as
        /// XML. Secuencia names the stage reached, so a failure can say where it stopped.
        /// </summary>
        private static string getDocumentos_Afip(FECredServicePortTypeClient ServiceSoapClient, string Xml_peticion,
                                                 AccesoCliente oAccesoCliente, string DocummentType)
        {
            string Secuencia = "";
            try
            {
                string strTemp = "";
                XmlDocument doc = new XmlDocument();
                // Parsing here rejects malformed XML with an XmlException before a document type
                // is chosen.
                doc.LoadXml(Xml_peticion);

                Secuencia = "Seleccion del tipo de documento";
                switch (DocummentType.ToUpper())
                {
                    case MONTO_OBLIGADO:
                        Secuencia = "Deserializar el xmp peticion //consultarMontoObligadoRecepcionRequest";
                        consultarMontoObligadoRecepcionRequest obligadorequest =
                            (consultarMontoObligadoRecepcionRequest)Helper_AfipArgentina.Deserializar(Xml_peticion,
                            typeof(consultarMontoObligadoRecepcionRequest));

                        // The access client's token and sign overwrite whatever authRequest held
                        // in Xml_peticion, so the caller's XML need not carry current credentials.
                        obligadorequest.authRequest.token = oAccesoCliente.Token;
                        obligadorequest.authRequest.sign = oAccesoCliente.Sign;

                        ConsultarMontoObligadoRecepcionReturnType obligado = ServiceSoapClient.consultarMontoObligadoRecepcion
                            (obligadorequest.authRequest, obligadorequest.cuitConsultada,
                            obligadorequest.fechaEmision);

                        Secuencia = "Serializa la respuesta //ConsultarMontoObligadoRecepcionReturnType";
                        strTemp = Helper_AfipArgentina.Serializar(obligado);
                        Secuencia = "Finaliza serializa la respuesta //ConsultarMontoObligadoRecepcionReturnType";

                        break;

                    default:
                        throw new Exception("Sin Detalles - 'parametros_adicionales/documment_type' recibido: " + DocummentType +
                                            ", debe digitar un 'parametros_adicionales/documment_type' valido: \r\n" +
                                            "[consultarMontoObligadoRecepcion]");
                }
                return strTemp;
            }
            catch (Exception ex)
            {
                Log.CreateLog(string.Format("Error - get Documento Afip: {0}, Seguimiento: {1}", ex.Message, Secuencia), false, "");
                throw new ArgumentException(ex.Message + ", seguimiento: " + Secuencia);
            }

        }


        /// <summary>
        /// Posts a raw SOAP string with the given SOAPAction header to UrlServiceWeb, so it depends
        /// on CargarDocumento having set that field. RestSharp's Execute reports transport failures
        /// in ResponseStatus and ErrorException instead of throwing, which is why those are logged
        /// when GuardarLog is on.
        /// </summary>
        private static IRestResponse Send(string requestXml, string soapaction)
        {
            try
            {
                var client = new RestClient(UrlServiceWeb);
                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "text/xml");
                request.AddHeader("soapaction", soapaction);
                request.AddParameter("text/xml", requestXml, ParameterType.RequestBody);

                if (GuardarLog)
                    Helper_FactureColombia.GuardarLog(RutaLog, request, UrlServiceWeb);

                IRestResponse response = client.Execute(request);
                if (GuardarLog)
                {
                    string log = string.Format("Estado: {0}", response.ResponseStatus) +
                                 string.Format("- Error Exception: {0}", response.ErrorException) +
                                 "- Error Mensaje: " + response.ErrorMessage + "- Estado Descipcion: " + response.StatusDescription;
                    Helper_FactureColombia.GuardarLog(RutaLog, log, UrlServiceWeb);
                }
                return response;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
    }
}
