/*
 * Sends a document to a remote SOAP service or asks it for a document's status, picking the
 * operation from the request's process name. Procesar first calls InicializarParametros, which
 * reads logging and environment settings from the request's additional-parameters XML into
 * thread-static fields and builds a BridgeClient whose endpoint comes from app settings. The
 * chosen handler calls the service, serializes the returned DTO to XML, and strips the declaration
 * and namespace markup. It then either returns that XML directly or passes it through an XSLT
 * transformation, depending on the Facturador. Because the fields are per-thread, initialization
 * must run on the same thread before each handler.
 */
using System;
using System.Xml;
using System.Data.Sql;
using System.IO;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Web.Services.Protocols;
using System.Xml.XPath;
using TellaVo.Clases;
using TellaVo.ServiceMyMelneNo;
using TellaVo._Code.General;

namespace TellaVo
{
    public class ProcesarPeticiones_MyMelneNoCR
    {
        /// <summary>
        /// Procesar matches these against the upper-cased Proceso, so the upload handler is
        /// selected by the text "ENVIAR_DOCUMENTO".
        /// </summary>
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string BUSCAR_DOCUMENTO = "BUSCAR_DOCUMENTO";
        private const string PRODUCCION = "PRODUCCION";
        private const string PRUEBAS = "PRUEBAS";

        #region URL ENDPOINTS
        /// <summary>
        /// These are keys looked up in AppSettings, not the URLs themselves.
        /// </summary>
        private const string URLPRODUCCION = "MyMelneNoCR_Url_Produccion";
        private const string URLTEST = "MyMelneNoCR_Url_Test";
        #endregion
        /// <summary>
        /// Each thread keeps its own copy, set by InicializarParametros and read by the handlers;
        /// on a fresh thread they start as null or false.
        /// </summary>
        [ThreadStatic] private static string EnvironmentURL;

        [ThreadStatic] private static string RutaLog;
        [ThreadStatic] private static bool GuardarLog;
        [ThreadStatic] private static BridgeClient ServiceSoapClient;

        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse Response = new SoapResponse();
            InicializarParametros(_Request);

            // Upper-casing makes the match case-insensitive, and both ESTADO_DOCUMENTO and
            // BUSCAR_DOCUMENTO go to EstadoDocumento.
            switch (_Request.Proceso.ToUpper())
            {
                case CARGAR_DOCUMENTO:
                    Response = CargarDocumento(ServiceSoapClient, _Request);
                    break;
                case ESTADO_DOCUMENTO:
                case BUSCAR_DOCUMENTO:
                    Response = EstadoDocumento(ServiceSoapClient, _Request);
                    break;
                default:
                    // Any other process name throws here, after the client has already been built.
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO]");
            }
            return Response;
        }

        #region PARAMETROS INICIALIZAR
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile _ClsXmlParametros = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            string _GuardarLog = _ClsXmlParametros.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = _ClsXmlParametros.GetValueNodo("parametros_adicionales/ruta_log", "");
            EnvironmentURL = _ClsXmlParametros.GetValueNodo("parametros_adicionales/environment_url", "Pruebas");

            // Both a missing node and an empty value end up as "0".
            _GuardarLog = string.IsNullOrEmpty(_GuardarLog) ? "0" : _GuardarLog;

            // Only the exact strings "1" and "0" pass.
            if (!_GuardarLog.Equals("1") && !_GuardarLog.Equals("0")) throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            if (!String.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog)) Directory.CreateDirectory(RutaLog);


            // Logging is enabled only when a log path was given, so guardar_log "1" with an empty
            // ruta_log still yields false. With a path, "1" becomes 1 and then true.
            GuardarLog = !String.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(_GuardarLog)) : false;



            // An empty value falls back to PRUEBAS, and the check below upper-cases first, so
            // "Pruebas" is accepted.
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? PRUEBAS : EnvironmentURL;
            if (EnvironmentURL.ToUpper() != PRODUCCION && EnvironmentURL.ToUpper() != PRUEBAS) throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            ServiceSoapClient = new BridgeClient();


            // PRODUCCION selects the production key and every other accepted value selects the
            // test key; the URL read from configuration becomes the client's endpoint.
            string urlEndpoint = EnvironmentURL.ToUpper().Equals(PRODUCCION) ? URLPRODUCCION : URLTEST;
            string url = ConfigurationManager.AppSettings[urlEndpoint];
            ServiceSoapClient.Endpoint.Address = new EndpointAddress(url);
        }
        #endregion

        private static SoapResponse CargarDocumento(BridgeClient ServiceSoapClient, SoapRequest _Request)
        {
            string ResulTransform;
            string theXml = "";
            try
            {
                // Requests from a Facturador containing "FACTURADOR UNIVERSAL" send the
                // pre-transformed XML, and all others send the raw request XML.
                theXml = _Request.Facturador.Contains("FACTURADOR UNIVERSAL") ? _Request.Xml_peticion_transformado : _Request.Xml_peticion;
                DtoResponseComprobanteCR dtoResponseComprobante = ServiceSoapClient.ProcesarComprobanteCR(theXml, false);
                ResulTransform = XmlSerializar.Serializer(dtoResponseComprobante);

                // The next three replacements remove the UTF-16 declaration, the xsd/xsi namespace
                // attributes and every "xsi:" prefix, so xsi:nil="true" becomes nil="true".
                ResulTransform = ResulTransform.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                ResulTransform = ResulTransform.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "").Trim();
                ResulTransform = ResulTransform.Replace("xsi:", "").Trim();
                SoapResponse _Response = new SoapResponse();

                if (_Request.Facturador.Contains("FACTURADOR UNIVERSAL"))
                {
                    // For universal requests, result_code and isSuccess elements are inserted
                    // after EstadoProceso instead of running an XSLT.
                    ResulTransform = FormatError(ResulTransform, dtoResponseComprobante);
                    _Response.Xml = ResulTransform;
                }
                else
                {
                    // Other requests are reshaped by the Responses XSLT chosen from the Facturador
                    // and process name.
                    string transformado = XsltTransformation.TransformarXML(ResulTransform, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                    _Response.Xml = transformado;
                }
                return _Response;
            }
            catch (Exception ex)
            {
                // The error is written to RutaLog and rethrown as an ArgumentException that
                // carries only the message with a suffix.
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }

        #region FORMATEO DE MENSAJES ERROR
        /// <summary>
        /// Rebuilds the exact serialized EstadoProceso element and appends result elements after
        /// it. For example, Aceptado yields
        /// "&lt;EstadoProceso&gt;Aceptado&lt;/EstadoProceso&gt;&lt;result_code&gt;11&lt;/result_code&gt;&lt;isSuccess&gt;true&lt;/isSuccess&gt;".
        /// Aceptado and Autorizado map to 11/true, while Rechazado and any other state map to
        /// 99/false. If that element text is not found verbatim, the message is returned unchanged.
        /// </summary>
        private static string FormatError(string mensaje, DtoResponseComprobanteCR _DtoResponseComprobante)
        {
            string ReplaceTag = "<EstadoProceso>" + _DtoResponseComprobante.EstadoProceso.ToString() + "</EstadoProceso>";
            switch (_DtoResponseComprobante.EstadoProceso.ToString())
            {
                case "Rechazado":
                    mensaje = mensaje.Replace(ReplaceTag, ReplaceTag + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
                case "Aceptado":
                    mensaje = mensaje.Replace(ReplaceTag, ReplaceTag + "<result_code>11</result_code><isSuccess>true</isSuccess>");
                    break;
                case "Autorizado":
                    mensaje = mensaje.Replace(ReplaceTag, ReplaceTag + "<result_code>11</result_code><isSuccess>true</isSuccess>");
                    break;
                default:
                    mensaje = mensaje.Replace(ReplaceTag, ReplaceTag + "<result_code>99</result_code><isSuccess>false</isSuccess>");
                    break;
            }
            return mensaje;
        }

        #endregion

        private static SoapResponse EstadoDocumento(BridgeClient ServiceSoapClient, SoapRequest _Request)
        {
            try
            {
                string RespuestaXML;
                XmlDocument xml_doc = new XmlDocument();
                // LoadXml throws on malformed request XML before any service call is made.
                xml_doc.LoadXml(_Request.Xml_peticion);
                ClsXMLFile requerimiento = new ClsXMLFile(_Request.Xml_peticion);
                // A missing IdComprobante defaults to "0", and a non-numeric value makes
                // Convert.ToDecimal throw.
                string idComprobanteS = requerimiento.GetValueNodo("Requerimiento/IdComprobante", "0");
                decimal idComprobante = Convert.ToDecimal(idComprobanteS);

                DtoResponseComprobanteCR dtoResponseComprobante = ServiceSoapClient.ConsultaCRXmlAutorizadoByID(idComprobante);
                RespuestaXML = XmlSerializar.Serializer(dtoResponseComprobante);

                RespuestaXML = RespuestaXML.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                RespuestaXML = RespuestaXML.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "").Trim();
                RespuestaXML = RespuestaXML.Replace("xsi:", "").Trim();

                SoapResponse _Response = new SoapResponse();

                // Unlike the upload path, universal requests get the serialized XML without added
                // result_code or isSuccess elements.
                if (_Request.Facturador.Contains("FACTURADOR UNIVERSAL"))
                {
                    _Response.Xml = RespuestaXML;
                }
                else
                {
                    string transformado = XsltTransformation.TransformarXML(RespuestaXML, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                    _Response.Xml = transformado;
                }
                return _Response;
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown the same way as in CargarDocumento, with the
                // same suffix.
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }


    }
}
