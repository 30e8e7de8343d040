/*
 * Bridges incoming SoapRequest objects to a CFDI SOAP service. Procesar first reads connection
 * settings from the request's additional-parameters XML, then dispatches on the process name to
 * create a document or run a search. The settings and the configured CFDIPortTypeClient live in
 * thread-static fields that InicializarParametros fills. The create, search, lookup and cancel
 * methods read the username and password from those fields, so initialization must run first on
 * the same thread. Each operation parses the request XML into proxy objects, calls the service,
 * serializes the reply to XML text and trims serializer wrappers by string replacement.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using TellaVo.Clases;
using TellaVo.ServiceSFMexico_Emision;
using TellaVo._Code.Mexico.SF;
using RestSharp;
using Newtonsoft.Json;
using log4net;

using System.Net.Http;
using System.IO;

namespace TellaVo
{
    /// <summary>
    /// Holds no instance state. Every member that calls the service is static; only
    /// GeneradorCadenas needs an instance.
    /// </summary>
    public class ProcesarPeticiones_SFMexico
    {        
        /// <summary>
        /// Process names are compared against the upper-cased SoapRequest.Proceso, so
        /// "enviar_documento" matches this constant. Callers must send the constant's value,
        /// ENVIAR_DOCUMENTO, not its name.
        /// </summary>
        const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        const string BUSCAR_DOCUMENTO = "BUSCAR_DOCUMENTO";
        
        /// <summary>
        /// [ThreadStatic] gives every thread its own copy of these fields. On a fresh thread they
        /// start as null (or false) until InicializarParametros assigns them. Requests on different
        /// threads never see each other's credentials, but a later call on the same thread
        /// overwrites them.
        /// </summary>
        [ThreadStatic]
        private static string Request_Username;
        [ThreadStatic]
        private static string Request_Password;
        [ThreadStatic]
        private static string EnvironmentURL;
        [ThreadStatic]
        private static string RutaLog;
        [ThreadStatic]
        private static Boolean GuardarLog;

        /// <summary>
        /// Rebuilt on every InicializarParametros call and pointed at the endpoint chosen from app
        /// settings. Procesar passes it into the operation methods, which take it as a parameter
        /// rather than reading this field.
        /// </summary>
        [ThreadStatic]
        private static CFDIPortTypeClient ServiceSoapClient;        

        #region ProcesarPeticion
        /// <summary>
        /// Initialization runs before the switch. So even a request with an unknown Proceso has its
        /// parameters validated, may create the log directory and builds a client before the
        /// default branch throws. The returned SoapResponse carries the XSLT-transformed reply in
        /// its Xml property.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {           
            // Every matching branch replaces this value, and the default branch throws instead of
            // returning it.
            SoapResponse resultado = new SoapResponse();
            InicializarParametros(_Request);

            // ToUpper makes the match case-insensitive. A null Proceso would throw a
            // NullReferenceException here, before any dispatch.
            switch (_Request.Proceso.ToUpper())
            {
                case CARGAR_DOCUMENTO:                
                    resultado = CargarDocumento(ServiceSoapClient, _Request);

                    break;               
                // BUSCAR_DOCUMENTO is served by EstadoDocumento, which runs a search through
                // BuscarDocumento.
                case BUSCAR_DOCUMENTO:
                    resultado = EstadoDocumento(ServiceSoapClient, _Request);
                    break;                
                // Any other value ends here with a plain Exception and a fixed message,
                // ESTADO_DOCUMENTO included.
                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO]");
            }

            return resultado;
        }
        #endregion

        #region InicializarParametros
        /// <summary>
        /// Reads five settings from Xml_parametros_adicionales through ClsXMLFile and stores them
        /// in the thread-static fields, then builds the SOAP client. The order of checks matters. A
        /// bad guardar_log throws before the log directory is created. A bad environment_url throws
        /// after it, so the directory may already exist when that error surfaces.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {            
            ClsXMLFile objXMLRequest = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            //Username
            Request_Username = objXMLRequest.GetValueNodo("parametros_adicionales/username", "");

            //Password
            Request_Password = objXMLRequest.GetValueNodo("parametros_adicionales/password", "");

            //Environment_URL
            EnvironmentURL = objXMLRequest.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");

            //Guardar_log
            string Guardar_log = objXMLRequest.GetValueNodo("parametros_adicionales/guardar_log", "0");

            //Ruta_log
            RutaLog = objXMLRequest.GetValueNodo("parametros_adicionales/ruta_log", "");

            // An empty value falls back to "0". Any other value must equal "1" or "0" exactly, so
            // values such as "true" or "01" are rejected.
            Guardar_log = string.IsNullOrEmpty(Guardar_log) ? "0" : Guardar_log;
            if (!Guardar_log.Equals("1") && !Guardar_log.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }
            // A non-empty ruta_log is created on demand. Directory.CreateDirectory also builds any
            // missing parent folders along the path.
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }
            // Logging is on only when a path is set and guardar_log is "1". For "1",
            // Convert.ToInt32 gives 1 and Convert.ToBoolean gives true; "0" gives false. With an
            // empty ruta_log the flag stays false whatever guardar_log says.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(Guardar_log)) : false;

            //[PRUEBAS | PRODUCCION]
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRUEBAS" : EnvironmentURL;
            // An empty environment has just been replaced by PRUEBAS. The comparison is
            // case-insensitive, so "produccion" is accepted, but the stored value keeps the
            // caller's casing.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                // Any value other than the two accepted ones is reported as a
                // FileNotFoundException carrying this message.
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }

            // Creates a new client per call. The endpoint comes from the appSettings key
            // SolucionFactible_Url_Produccion for PRODUCCION and SolucionFactible_Url_Test
            // otherwise. The key for the chosen environment must hold the service address in
            // configuration.
            ServiceSoapClient = new CFDIPortTypeClient();
            string SolucionFactible_Url = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? "SolucionFactible_Url_Produccion" : "SolucionFactible_Url_Test";
            string SolucionFactible_Address = System.Configuration.ConfigurationManager.AppSettings[SolucionFactible_Url];
            ServiceSoapClient.Endpoint.Address = new EndpointAddress(SolucionFactible_Address);
        }
        #endregion

        #region CargarDocumento
        /// <summary>
        /// CrearDocumento returns the ResultadoConsulta-wrapped XML, and TransformarXML reshapes it
        /// using the request's Facturador and Proceso. Any failure, whether in parsing, the SOAP
        /// call or the transform, is written through Log.CreateLog to RutaLog. It is then rethrown
        /// as an ArgumentException whose message ends in ", Cargar Documento", so callers see only
        /// that type and message text.
        /// </summary>
        private static SoapResponse CargarDocumento(CFDIPortTypeClient ServiceSoapClient, SoapRequest _Request)
        {
            try
            {
                // CrearDocumento both parses and submits. An exception caught below may therefore
                // come either before or after the document reached the service.
                string OutputXML_Doc = CrearDocumento(ServiceSoapClient, _Request);

                SoapResponse resultado = new SoapResponse();
                // The transform result becomes SoapResponse.Xml. TipoXsltTransformation.Responses
                // selects the response kind of transformation.
                string XML_Response = XsltTransformation.TransformarXML(OutputXML_Doc, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                resultado.Xml = XML_Response;
                
                return resultado;
            }
            catch (Exception ex)
            {
                // Passes RutaLog directly without consulting GuardarLog; RutaLog may be an empty
                // string here.
                Log.CreateLog(RutaLog, ex.Message + ", Cargar Documento", false, "", true, "log");
                throw new ArgumentException(ex.Message + ", Cargar Documento");
            }
        }
        #endregion

        #region EstadoDocumento
        /// <summary>
        /// Follows the same transform, log and rethrow steps as CargarDocumento. It builds on
        /// BuscarDocumento's search output instead and tags errors with ", Buscar Documento".
        /// </summary>
        private static SoapResponse EstadoDocumento(CFDIPortTypeClient ServiceSoapClient, SoapRequest _Request)
        {
            try
            {
                string OutputXML_Doc = BuscarDocumento(ServiceSoapClient, _Request);

                SoapResponse resultado = new SoapResponse();
                string XML_Response = XsltTransformation.TransformarXML(OutputXML_Doc, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                resultado.Xml = XML_Response;
                
                return resultado;
            }
            catch (Exception ex)
            {
                Log.CreateLog(RutaLog, ex.Message + ", Buscar Documento", false, "", true, "log");
                throw new ArgumentException(ex.Message + ", Buscar Documento");
            }
        }
        #endregion

        #region CrearDocumento
        /// <summary>
        /// Builds one CFDI proxy from the request XML and sends it to the service's crear operation
        /// with the thread-static credentials. It returns the serialized RespuestaCreacion
        /// rewrapped in ResultadoConsulta. The request root must be named CFDI, because paths like
        /// "CFDI/folio" are evaluated from the document; a different root leaves every header field
        /// unset rather than failing. InicializarParametros must have run on this thread first.
        /// </summary>
        public static string CrearDocumento(CFDIPortTypeClient ServiceSoapClient, SoapRequest _Request)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(_Request.Xml_peticion);            

            List<CFDI> lstCFDI = new List<CFDI>();
            CFDI objCFDI = new CFDI();
            // Each optional element follows one rule: if absent, the proxy keeps its default; if
            // present, the text is trimmed and parsed. For value types the matching Specified flag
            // is also set, which XmlSerializer-style proxies need before they emit the element. A
            // present but empty or non-numeric folio makes long.Parse throw a FormatException.
            if (xmldoc.SelectSingleNode("CFDI/folio") != null)
            {
                objCFDI.folio = long.Parse(xmldoc.SelectSingleNode("CFDI/folio").InnerText.Trim());
                objCFDI.folioSpecified = true;
            }

            // String fields are copied as trimmed text. An empty element yields an empty string
            // rather than null.
            if (xmldoc.SelectSingleNode("CFDI/nombreSerie") != null)
            {
                objCFDI.nombreSerie = xmldoc.SelectSingleNode("CFDI/nombreSerie").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/etiquetaComprobante") != null)
            {
                objCFDI.etiquetaComprobante = xmldoc.SelectSingleNode("CFDI/etiquetaComprobante").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/nombreEmisor") != null)
            {
                objCFDI.nombreEmisor = xmldoc.SelectSingleNode("CFDI/nombreEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/rfcEmisor") != null)
            {
                objCFDI.rfcEmisor = xmldoc.SelectSingleNode("CFDI/rfcEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/calleFiscalEmisor") != null)
            {
                objCFDI.calleFiscalEmisor = xmldoc.SelectSingleNode("CFDI/calleFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/numeroInteriorFiscalEmisor") != null)
            {
                objCFDI.numeroInteriorFiscalEmisor = xmldoc.SelectSingleNode("CFDI/numeroInteriorFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/coloniaFiscalEmisor") != null)
            {
                objCFDI.coloniaFiscalEmisor = xmldoc.SelectSingleNode("CFDI/coloniaFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/ciudadFiscalEmisor") != null)
            {
                objCFDI.ciudadFiscalEmisor = xmldoc.SelectSingleNode("CFDI/ciudadFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/referenciaFiscalEmisor") != null)
            {
                objCFDI.referenciaFiscalEmisor = xmldoc.SelectSingleNode("CFDI/referenciaFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/municipioFiscalEmisor") != null)
            {
                objCFDI.municipioFiscalEmisor = xmldoc.SelectSingleNode("CFDI/municipioFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/estadoFiscalEmisor") != null)
            {
                objCFDI.estadoFiscalEmisor = xmldoc.SelectSingleNode("CFDI/estadoFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/paisFiscalEmisor") != null)
            {
                objCFDI.paisFiscalEmisor = xmldoc.SelectSingleNode("CFDI/paisFiscalEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/codigoPostalFiscalEmisor") != null)
            {
                objCFDI.codigoPostalFiscalEmisor = xmldoc.SelectSingleNode("CFDI/codigoPostalFiscalEmisor").InnerText.Trim();
            }

            // Expedicion fields are read independently of the Fiscal ones. Nothing copies one
            // group into the other when a group is absent.
            if (xmldoc.SelectSingleNode("CFDI/calleExpedicionEmisor") != null)
            {
                objCFDI.calleExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/calleExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/numeroInteriorExpedicionEmisor") != null)
            {
                objCFDI.numeroInteriorExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/numeroInteriorExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/coloniaExpedicionEmisor") != null)
            {
                objCFDI.coloniaExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/coloniaExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/ciudadExpedicionEmisor") != null)
            {
                objCFDI.ciudadExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/ciudadExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/referenciaExpedicionEmisor") != null)
            {
                objCFDI.referenciaExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/referenciaExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/municipioExpedicionEmisor") != null)
            {
                objCFDI.municipioExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/municipioExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/estadoExpedicionEmisor") != null)
            {
                objCFDI.estadoExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/estadoExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/paisExpedicionEmisor") != null)
            {
                objCFDI.paisExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/paisExpedicionEmisor").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/codigoPostalExpedicionEmisor") != null)
            {
                objCFDI.codigoPostalExpedicionEmisor = xmldoc.SelectSingleNode("CFDI/codigoPostalExpedicionEmisor").InnerText.Trim();
            }

            // Client fields start here. emailCliente is copied as given, with no format check.
            if (xmldoc.SelectSingleNode("CFDI/nombreCliente") != null)
            {
                objCFDI.nombreCliente = xmldoc.SelectSingleNode("CFDI/nombreCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/rfcCliente") != null)
            {
                objCFDI.rfcCliente = xmldoc.SelectSingleNode("CFDI/rfcCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/emailCliente") != null)
            {
                objCFDI.emailCliente = xmldoc.SelectSingleNode("CFDI/emailCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/calleFiscalCliente") != null)
            {
                objCFDI.calleFiscalCliente = xmldoc.SelectSingleNode("CFDI/calleFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/numeroInteriorFiscalCliente") != null)
            {
                objCFDI.numeroInteriorFiscalCliente = xmldoc.SelectSingleNode("CFDI/numeroInteriorFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/coloniaFiscalCliente") != null)
            {
                objCFDI.coloniaFiscalCliente = xmldoc.SelectSingleNode("CFDI/coloniaFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/ciudadFiscalCliente") != null)
            {
                objCFDI.ciudadFiscalCliente = xmldoc.SelectSingleNode("CFDI/ciudadFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/referenciaFiscalCliente") != null)
            {
                objCFDI.referenciaFiscalCliente = xmldoc.SelectSingleNode("CFDI/referenciaFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/municipioFiscalCliente") != null)
            {
                objCFDI.municipioFiscalCliente = xmldoc.SelectSingleNode("CFDI/municipioFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/estadoFiscalCliente") != null)
            {
                objCFDI.estadoFiscalCliente = xmldoc.SelectSingleNode("CFDI/estadoFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/paisFiscalCliente") != null)
            {
                objCFDI.paisFiscalCliente = xmldoc.SelectSingleNode("CFDI/paisFiscalCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/codigoPostalFiscalCliente") != null)
            {
                objCFDI.codigoPostalFiscalCliente = xmldoc.SelectSingleNode("CFDI/codigoPostalFiscalCliente").InnerText.Trim();
            }

            // Embarque fields are likewise optional and independent of the client's fiscal fields.
            if (xmldoc.SelectSingleNode("CFDI/nombreClienteEmbarque") != null)
            {
                objCFDI.nombreClienteEmbarque = xmldoc.SelectSingleNode("CFDI/nombreClienteEmbarque").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/rfcClienteEmbarque") != null)
            {
                objCFDI.rfcClienteEmbarque = xmldoc.SelectSingleNode("CFDI/rfcClienteEmbarque").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/numeroInteriorEmbarqueCliente") != null)
            {
                objCFDI.numeroInteriorEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/numeroInteriorEmbarqueCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/coloniaEmbarqueCliente") != null)
            {
                objCFDI.coloniaEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/coloniaEmbarqueCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/ciudadEmbarqueCliente") != null)
            {
                objCFDI.ciudadEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/ciudadEmbarqueCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/referenciaEmbarqueCliente") != null)
            {
                objCFDI.referenciaEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/referenciaEmbarqueCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/municipioEmbarqueCliente") != null)
            {
                objCFDI.municipioEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/municipioEmbarqueCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/estadoEmbarqueCliente") != null)
            {
                objCFDI.estadoEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/estadoEmbarqueCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/paisEmbarqueCliente") != null)
            {
                objCFDI.paisEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/paisEmbarqueCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/codigoPostalEmbarqueCliente") != null)
            {
                objCFDI.codigoPostalEmbarqueCliente = xmldoc.SelectSingleNode("CFDI/codigoPostalEmbarqueCliente").InnerText.Trim();
            }

            // DateTime.Parse uses the thread's current culture. A year-first ISO 8601 value parses
            // the same everywhere, while a slash-separated day/month value depends on that
            // culture.
            if (xmldoc.SelectSingleNode("CFDI/fechaEmision") != null)
            {
                objCFDI.fechaEmision = DateTime.Parse(xmldoc.SelectSingleNode("CFDI/fechaEmision").InnerText);
                objCFDI.fechaEmisionSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/condicionesPago") != null)
            {
                objCFDI.condicionesPago = xmldoc.SelectSingleNode("CFDI/condicionesPago").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/fechaPago") != null)
            {
                objCFDI.fechaPago = DateTime.Parse(xmldoc.SelectSingleNode("CFDI/fechaPago").InnerText);
                objCFDI.fechaPagoSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/observacionesPago") != null)
            {
                objCFDI.observacionesPago = xmldoc.SelectSingleNode("CFDI/observacionesPago").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/notasFactura") != null)
            {
                objCFDI.notasFactura = xmldoc.SelectSingleNode("CFDI/notasFactura").InnerText.Trim();
            }

            // bool.Parse accepts only "true" or "false" in any letter case. A value such as "1"
            // throws a FormatException, which CargarDocumento logs and rethrows.
            if (xmldoc.SelectSingleNode("CFDI/autorizada") != null)
            {
                objCFDI.autorizada = bool.Parse(xmldoc.SelectSingleNode("CFDI/autorizada").InnerText.Trim());
                objCFDI.autorizadaSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/cancelada") != null)
            {
                objCFDI.cancelada = bool.Parse(xmldoc.SelectSingleNode("CFDI/cancelada").InnerText.Trim());
                objCFDI.canceladaSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/formaPago") != null)
            {
                objCFDI.formaPago = xmldoc.SelectSingleNode("CFDI/formaPago").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/metodoPago") != null)
            {
                objCFDI.metodoPago = xmldoc.SelectSingleNode("CFDI/metodoPago").InnerText.Trim();
            }

            // cadenaOriginal and selloDigital are passed through as text; this method computes
            // neither.
            if (xmldoc.SelectSingleNode("CFDI/cadenaOriginal") != null)
            {
                objCFDI.cadenaOriginal = xmldoc.SelectSingleNode("CFDI/cadenaOriginal").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/selloDigital") != null)
            {
                objCFDI.selloDigital = xmldoc.SelectSingleNode("CFDI/selloDigital").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/numeroSerieCsd") != null)
            {
                objCFDI.numeroSerieCsd = xmldoc.SelectSingleNode("CFDI/numeroSerieCsd").InnerText.Trim();
            }

            // These two values are parsed as long. Text outside long's range throws an
            // OverflowException, and non-digit text throws a FormatException.
            if (xmldoc.SelectSingleNode("CFDI/numeroAprobacionSerie") != null)
            {
                objCFDI.numeroAprobacionSerie = long.Parse(xmldoc.SelectSingleNode("CFDI/numeroAprobacionSerie").InnerText.Trim());
                objCFDI.numeroAprobacionSerieSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/yearAprobacionSerie") != null)
            {
                objCFDI.yearAprobacionSerie = long.Parse(xmldoc.SelectSingleNode("CFDI/yearAprobacionSerie").InnerText.Trim());
                objCFDI.yearAprobacionSerieSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/monedaSimbolo") != null)
            {
                objCFDI.monedaSimbolo = xmldoc.SelectSingleNode("CFDI/monedaSimbolo").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/monedaNombre") != null)
            {
                objCFDI.monedaNombre = xmldoc.SelectSingleNode("CFDI/monedaNombre").InnerText.Trim();
            }

            // decimal.Parse also follows the current culture. "17.25" reads as 17.25 where the
            // decimal separator is a dot. Under a culture whose group separator is a dot, the same
            // text yields 1725.
            if (xmldoc.SelectSingleNode("CFDI/monedaTipoCambio") != null)
            {
                objCFDI.monedaTipoCambio = decimal.Parse(xmldoc.SelectSingleNode("CFDI/monedaTipoCambio").InnerText.Trim());
                objCFDI.monedaTipoCambioSpecified = true;
            }

            // Totals are copied as given. No check here ties subtotal, taxes, discounts and
            // importeTotal together.
            if (xmldoc.SelectSingleNode("CFDI/subtotal") != null)
            {
                objCFDI.subtotal = decimal.Parse(xmldoc.SelectSingleNode("CFDI/subtotal").InnerText.Trim());
                objCFDI.subtotalSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/importeIva") != null)
            {
                objCFDI.importeIva = decimal.Parse(xmldoc.SelectSingleNode("CFDI/importeIva").InnerText.Trim());
                objCFDI.importeIvaSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/importeIeps") != null)
            {
                objCFDI.importeIeps = decimal.Parse(xmldoc.SelectSingleNode("CFDI/importeIeps").InnerText.Trim());
                objCFDI.importeIepsSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/importeRetIva") != null)
            {
                objCFDI.importeRetIva = decimal.Parse(xmldoc.SelectSingleNode("CFDI/importeRetIva").InnerText.Trim());
                objCFDI.importeRetIvaSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/importeRetIsr") != null)
            {
                objCFDI.importeRetIsr = decimal.Parse(xmldoc.SelectSingleNode("CFDI/importeRetIsr").InnerText.Trim());
                objCFDI.importeRetIsrSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/importeDescuentos") != null)
            {
                objCFDI.importeDescuentos = decimal.Parse(xmldoc.SelectSingleNode("CFDI/importeDescuentos").InnerText.Trim());
                objCFDI.importeDescuentosSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/importeTotal") != null)
            {
                objCFDI.importeTotal = decimal.Parse(xmldoc.SelectSingleNode("CFDI/importeTotal").InnerText.Trim());
                objCFDI.importeTotalSpecified = true;
            }

            if (xmldoc.SelectSingleNode("CFDI/cfdVersion") != null)
            {
                objCFDI.cfdVersion = xmldoc.SelectSingleNode("CFDI/cfdVersion").InnerText.Trim();
            }

            // The tfd values are copied verbatim from the request like the other string fields.
            if (xmldoc.SelectSingleNode("CFDI/tfdVersion") != null)
            {
                objCFDI.tfdVersion = xmldoc.SelectSingleNode("CFDI/tfdVersion").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/tfdUuid") != null)
            {
                objCFDI.tfdUuid = xmldoc.SelectSingleNode("CFDI/tfdUuid").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/tfdCadenaOriginal") != null)
            {
                objCFDI.tfdCadenaOriginal = xmldoc.SelectSingleNode("CFDI/tfdCadenaOriginal").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/tfdSelloDigital") != null)
            {
                objCFDI.tfdSelloDigital = xmldoc.SelectSingleNode("CFDI/tfdSelloDigital").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/tfdCertificadoSat") != null)
            {
                objCFDI.tfdCertificadoSat = xmldoc.SelectSingleNode("CFDI/tfdCertificadoSat").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("CFDI/tfdCertificadoSat") != null)
            {
                objCFDI.tfdCertificadoSat = xmldoc.SelectSingleNode("CFDI/tfdCertificadoSat").InnerText.Trim();
            }


            // Every CFDI/detalleCFDI element becomes one DetalleCFDI in document order. With no
            // such elements the array assigned after the loop is empty rather than null.
            List<DetalleCFDI> lstDetalleCFDI = new List<DetalleCFDI>();
            XmlNodeList nodosDetalleCFDI = xmldoc.SelectNodes("CFDI/detalleCFDI");
            foreach (XmlNode nodoDetalleCFDI in nodosDetalleCFDI)
            {
                DetalleCFDI objDetalleCFDI = new DetalleCFDI();
                // Line-level paths are relative to the current detalleCFDI node, so only its
                // direct children are read.
                if (nodoDetalleCFDI.SelectSingleNode("concepto") != null)
                {
                    objDetalleCFDI.concepto = nodoDetalleCFDI.SelectSingleNode("concepto").InnerText.Trim();
                }

                if (nodoDetalleCFDI.SelectSingleNode("unidad") != null)
                {
                    objDetalleCFDI.unidad = nodoDetalleCFDI.SelectSingleNode("unidad").InnerText.Trim();
                }

                // The quantity, price, rate and amount fields are parsed as decimals and flagged
                // as specified. importe is taken from the request, not computed from cantidad and
                // precioUnitario.
                if (nodoDetalleCFDI.SelectSingleNode("cantidad") != null)
                {
                    objDetalleCFDI.cantidad = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("cantidad").InnerText.Trim());
                    objDetalleCFDI.cantidadSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("precioUnitario") != null)
                {
                    objDetalleCFDI.precioUnitario = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("precioUnitario").InnerText.Trim());
                    objDetalleCFDI.precioUnitarioSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("tasaIva") != null)
                {
                    objDetalleCFDI.tasaIva = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("tasaIva").InnerText.Trim());
                    objDetalleCFDI.tasaIvaSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("tasaRetencionIva") != null)
                {
                    objDetalleCFDI.tasaRetencionIva = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("tasaRetencionIva").InnerText.Trim());
                    objDetalleCFDI.tasaRetencionIvaSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("montoIeps") != null)
                {
                    objDetalleCFDI.montoIeps = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("montoIeps").InnerText.Trim());
                    objDetalleCFDI.montoIepsSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("tasaIeps") != null)
                {
                    objDetalleCFDI.tasaIeps = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("tasaIeps").InnerText.Trim());
                    objDetalleCFDI.tasaIepsSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("tasaIeps") != null)
                {
                    objDetalleCFDI.tasaIeps = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("tasaIeps").InnerText.Trim());
                    objDetalleCFDI.tasaIepsSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("montoIeps") != null)
                {
                    objDetalleCFDI.montoIeps = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("montoIeps").InnerText.Trim());
                    objDetalleCFDI.montoIepsSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("montoRetencionIsr") != null)
                {
                    objDetalleCFDI.montoRetencionIsr = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("montoRetencionIsr").InnerText.Trim());
                    objDetalleCFDI.montoRetencionIsrSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("tasaDescuento") != null)
                {
                    objDetalleCFDI.tasaDescuento = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("tasaDescuento").InnerText.Trim());
                    objDetalleCFDI.tasaDescuentoSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("montoDescuento") != null)
                {
                    objDetalleCFDI.montoDescuento = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("montoDescuento").InnerText.Trim());
                    objDetalleCFDI.montoDescuentoSpecified = true;
                }

                if (nodoDetalleCFDI.SelectSingleNode("importe") != null)
                {
                    objDetalleCFDI.importe = decimal.Parse(nodoDetalleCFDI.SelectSingleNode("importe").InnerText.Trim());
                    objDetalleCFDI.importeSpecified = true;
                }

                // cuentaPredial, codigo and comment are plain trimmed strings.
                if (nodoDetalleCFDI.SelectSingleNode("cuentaPredial") != null)
                {
                    objDetalleCFDI.cuentaPredial = nodoDetalleCFDI.SelectSingleNode("cuentaPredial").InnerText.Trim();
                }

                if (nodoDetalleCFDI.SelectSingleNode("codigo") != null)
                {
                    objDetalleCFDI.codigo = nodoDetalleCFDI.SelectSingleNode("codigo").InnerText.Trim();
                }

                if (nodoDetalleCFDI.SelectSingleNode("comment") != null)
                {
                    objDetalleCFDI.comment = nodoDetalleCFDI.SelectSingleNode("comment").InnerText.Trim();
                }

                // The customs list is built only when at least one informacionAduanera child
                // exists; otherwise the property keeps its default. When present, every such child
                // becomes an entry, in document order.
                if (nodoDetalleCFDI.SelectSingleNode("informacionAduanera") != null)
                {
                    List<InformacionAduanera> lstInformacionAduanera = new List<InformacionAduanera>();
                    XmlNodeList nodosInformacionAduanera = nodoDetalleCFDI.SelectNodes("informacionAduanera");
                    foreach (XmlNode nodoInformacionAduanera in nodosInformacionAduanera)
                    {
                        InformacionAduanera objInformacionAduanera = new InformacionAduanera();
                        if (nodoInformacionAduanera.SelectSingleNode("numeroPedimento") != null)
                        {
                            objInformacionAduanera.numeroPedimento = nodoInformacionAduanera.SelectSingleNode("numeroPedimento").InnerText.Trim();
                        }

                        if (nodoInformacionAduanera.SelectSingleNode("aduana") != null)
                        {
                            objInformacionAduanera.aduana = nodoInformacionAduanera.SelectSingleNode("aduana").InnerText.Trim();
                        }

                        // fechaAduana is parsed under the current culture like the other dates.
                        if (nodoInformacionAduanera.SelectSingleNode("fechaAduana") != null)
                        {
                            objInformacionAduanera.fechaAduana = DateTime.Parse(nodoInformacionAduanera.SelectSingleNode("fechaAduana").InnerText.Trim());
                        }

                        lstInformacionAduanera.Add(objInformacionAduanera);
                    }

                    objDetalleCFDI.informacionAduanera = lstInformacionAduanera.ToArray();
                }

                lstDetalleCFDI.Add(objDetalleCFDI);
            }

            // The detail array is assigned only after the loop finishes. A parse error in any line
            // item therefore aborts before the service is called.
            objCFDI.detalleCFDI = lstDetalleCFDI.ToArray();

            lstCFDI.Add(objCFDI);


            //Ejecutar Creación en SF Mexico
            CFDI[] arrCFDI = new CFDI[1];
            arrCFDI[0] = objCFDI;

            // crear takes an array, and this method always sends exactly one CFDI. Service or
            // network errors surface as exceptions out of this method.
            RespuestaCreacion cfdiCreado = ServiceSoapClient.crear(Request_Username, Request_Password, arrCFDI);

            // The serialized text is cleaned by literal string replacement. The declaration and
            // RespuestaCreacion opening tag are removed only when they match exactly, including
            // attribute order. Then the default namespace attribute, both xsi:nil forms and the
            // closing tag are dropped, and the rest is wrapped. For example,
            // <?xml…?><RespuestaCreacion xmlns:xsd=… xmlns:xsi=…><a/></RespuestaCreacion> becomes
            // <ResultadoConsulta><a/></ResultadoConsulta>.
            string strJson = Helper_SFMexico.Serializar(cfdiCreado);

            strJson = strJson.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><RespuestaCreacion xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
            strJson = strJson.Replace(" xmlns=\"http://cfdi.ws.erp.f.s/xsd\"", "");
            // Once xsi:nil is stripped, elements that were nil appear as ordinary elements. A
            // reader of the result can no longer tell nil apart from empty.
            strJson = strJson.Replace(" xsi:nil=\"true\"", "");
            strJson = strJson.Replace(" xsi:nil=\"false\"", "");
            strJson = strJson.Replace("</RespuestaCreacion>", "");
            strJson = string.Format("<ResultadoConsulta>{0}</ResultadoConsulta>", strJson);

            return strJson;
        }
        #endregion

        #region BuscarDocumento
        /// <summary>
        /// Builds ParametrosBusqueda from a request whose root must be ParametrosBusqueda, then
        /// calls buscar with the thread-static credentials. It removes only the XML declaration
        /// from the serialized RespuestaBusqueda, so unlike CrearDocumento the serializer's root
        /// element and namespace declarations stay. Every filter is optional, so an empty request
        /// sends a parameters object with nothing specified.
        /// </summary>
        public static string BuscarDocumento(CFDIPortTypeClient ServiceSoapClient, SoapRequest _Request)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(_Request.Xml_peticion);

            ParametrosBusqueda objParametrosBusqueda = new ParametrosBusqueda();
            // Date filters are parsed from trimmed text under the current culture. Their Specified
            // flags are set so the proxy includes them.
            if (xmldoc.SelectSingleNode("ParametrosBusqueda/fechaInicio") != null)
            {
                objParametrosBusqueda.fechaInicio = DateTime.Parse(xmldoc.SelectSingleNode("ParametrosBusqueda/fechaInicio").InnerText.Trim());
                objParametrosBusqueda.fechaInicioSpecified = true;
            }


            if (xmldoc.SelectSingleNode("ParametrosBusqueda/fechaFin") != null)
            {
                objParametrosBusqueda.fechaFin = DateTime.Parse(xmldoc.SelectSingleNode("ParametrosBusqueda/fechaFin").InnerText.Trim());
                objParametrosBusqueda.fechaFinSpecified = true;
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/folio") != null)
            {
                objParametrosBusqueda.folio = long.Parse(xmldoc.SelectSingleNode("ParametrosBusqueda/folio").InnerText.Trim());
                objParametrosBusqueda.folioSpecified = true;
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/serie") != null)
            {
                objParametrosBusqueda.serie = xmldoc.SelectSingleNode("ParametrosBusqueda/serie").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/uuid") != null)
            {
                objParametrosBusqueda.uuid = xmldoc.SelectSingleNode("ParametrosBusqueda/uuid").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/fechaPago") != null)
            {
                objParametrosBusqueda.fechaPago = DateTime.Parse(xmldoc.SelectSingleNode("ParametrosBusqueda/fechaPago").InnerText.Trim());
                objParametrosBusqueda.fechaPagoSpecified = true;
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/nombreCliente") != null)
            {
                objParametrosBusqueda.nombreCliente = xmldoc.SelectSingleNode("ParametrosBusqueda/nombreCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/rfcCliente") != null)
            {
                objParametrosBusqueda.rfcCliente = xmldoc.SelectSingleNode("ParametrosBusqueda/rfcCliente").InnerText.Trim();
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/moneda") != null)
            {
                objParametrosBusqueda.moneda = xmldoc.SelectSingleNode("ParametrosBusqueda/moneda").InnerText.Trim();
            }

            // limit and offset use int.Parse: "10" becomes 10, while an empty value or a decimal
            // such as "10.5" throws a FormatException.
            if (xmldoc.SelectSingleNode("ParametrosBusqueda/limit") != null)
            {
                objParametrosBusqueda.limit = int.Parse(xmldoc.SelectSingleNode("ParametrosBusqueda/limit").InnerText.Trim());
                objParametrosBusqueda.limitSpecified = true;
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/offset") != null)
            {
                objParametrosBusqueda.offset = int.Parse(xmldoc.SelectSingleNode("ParametrosBusqueda/offset").InnerText.Trim());
                objParametrosBusqueda.offsetSpecified = true;
            }

            if (xmldoc.SelectSingleNode("ParametrosBusqueda/orderBy") != null)
            {
                objParametrosBusqueda.orderBy = xmldoc.SelectSingleNode("ParametrosBusqueda/orderBy").InnerText.Trim();
            }

            // Any fault raised by buscar propagates to EstadoDocumento, which logs it and rethrows
            // it as an ArgumentException.
            RespuestaBusqueda respuestaBusqueda = ServiceSoapClient.buscar(Request_Username, Request_Password, objParametrosBusqueda);

            string XML_Devolver = Helper_SFMexico.Serializar(respuestaBusqueda);

            // Removes only this exact utf-16 declaration string; any other declaration form is
            // left in place.
            XML_Devolver = XML_Devolver.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

            return XML_Devolver;
        }
        #endregion

        #region ObtenerDatosCFDI
        /// <summary>
        /// Unlike BuscarDocumento, this method deserializes the whole request into
        /// ParametrosBusqueda through Helper_SFMexico.Deserializar, so element names must fit that
        /// deserializer. After calling buscar, it applies literal Replace calls for a declaration
        /// plus an obtenerDatos root tag, which change the text only where those exact strings
        /// occur. The remainder is wrapped in ResultadoConsulta. It needs credentials set by
        /// InicializarParametros on the same thread.
        /// </summary>
        public static string ObtenerDatosCFDI(CFDIPortTypeClient ServiceSoapClient, SoapRequest _Request)
        {
            ParametrosBusqueda objParametrosBusqueda = (ParametrosBusqueda)Helper_SFMexico.Deserializar(_Request.Xml_peticion, typeof(ParametrosBusqueda));
            RespuestaBusqueda respuestaBusqueda = ServiceSoapClient.buscar(Request_Username, Request_Password, objParametrosBusqueda);

            string XML_Devolver = Helper_SFMexico.Serializar(respuestaBusqueda);
            XML_Devolver = XML_Devolver.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><obtenerDatos xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
            XML_Devolver = XML_Devolver.Replace("</obtenerDatos>", "");
            XML_Devolver = string.Format("<ResultadoConsulta>{0}</ResultadoConsulta>", XML_Devolver);

            return XML_Devolver;
        }
        #endregion

        #region CancelarCFDI
        /// <summary>
        /// Deserializes the request into one SolicitudCancelacion and sends it to cancelar with the
        /// thread-static credentials. It returns the serialized RespuestaCancelacion with an exact
        /// declaration-plus-cancelar opening tag and the closing cancelar tag removed, wrapped in
        /// ResultadoConsulta.
        /// </summary>
        public static string CancelarCFDI(CFDIPortTypeClient ServiceSoapClient, SoapRequest _Request)
        {
            List<SolicitudCancelacion> lstSolicitudCancelacion = new List<SolicitudCancelacion>();

            SolicitudCancelacion des_xmlRequest = (SolicitudCancelacion)Helper_SFMexico.Deserializar(_Request.Xml_peticion, typeof(SolicitudCancelacion));

            // cancelar takes an array, but only one cancellation request per call is built here.
            lstSolicitudCancelacion.Add(des_xmlRequest);

            // This method has no try/catch, so faults from cancelar propagate to whoever calls it.
            RespuestaCancelacion respuestaCancelacion = ServiceSoapClient.cancelar(Request_Username, Request_Password, lstSolicitudCancelacion.ToArray());

            string XML_Devolver = Helper_SFMexico.Serializar(respuestaCancelacion);
            XML_Devolver = XML_Devolver.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><cancelar xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", "");
            XML_Devolver = XML_Devolver.Replace("</cancelar>", "");
            XML_Devolver = string.Format("<ResultadoConsulta>{0}</ResultadoConsulta>", XML_Devolver);

            return XML_Devolver;
        }
        #endregion

        #region GeneradorCadenas
        /// <summary>
        /// Loads a fixed XML file into an XPathDocument and a fixed XSLT stylesheet, then applies
        /// the transform with no argument list. The output text from the StringWriter is read into
        /// a local string. Both files must exist at those paths, or the reader or Load call throws.
        /// </summary>
        public void GeneradorCadenas()
        {
            //Creamos el objeto de tipo StreamReader con la ruta del fichero XML
            StreamReader XMLSReader = new StreamReader(@"C:/SAT/ejemplo1cfdv3.xml");
            
            //Creamos un nuevo objeto del tipo XPathDocument
            XPathDocument doc = new XPathDocument(XMLSReader);
            
            //Creamos el objeto que cargara el XSLT
            XslCompiledTransform xslT = new XslCompiledTransform();
            
            //Ruta de el documento XSLT
            xslT.Load(@"C:/SAT/cadenaoriginal_3_0.xslt");

            //Objeto con el que escribiremos la transformacion
            StringWriter strWriter = new StringWriter();
            // XmlTextWriter writes into strWriter, so after Transform completes the StringWriter
            // holds the whole transform output.
            XmlTextWriter myWriter = new XmlTextWriter(strWriter);
            xslT.Transform(doc, null, myWriter);
            string resultado = strWriter.ToString();
        }
        #endregion
    }
}
