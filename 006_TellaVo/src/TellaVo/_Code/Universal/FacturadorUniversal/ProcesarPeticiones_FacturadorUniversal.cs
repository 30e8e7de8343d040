/*
 * Receives a SOAP request, picks the electronic invoicing provider named in its additional
 * parameters, and dispatches the requested process (send, status or search, cancel, download) to
 * that provider's handler. Procesar must run first for every request, because it normalizes the
 * request XML and has InicializarParametros fill the per-thread fields that every dispatcher
 * reads. Send and cancel first run the request through a provider-specific XSLT and store the
 * result on the request for the provider code. The XML returned by the provider then goes through
 * a response XSLT chosen by provider name, is logged, and is returned in a SoapResponse.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using TellaVo.Clases;
using TellaVo.ServiceMyMelneNo;
using static TellaVo.Clases.Variables;

namespace TellaVo._Code.Universal.FacturadorUniversal
{
    public class ProcesarPeticiones_FacturadorUniversal
    {

        /// <summary>
        /// Constantes de respuesta
        /// </summary>
        private const string SINRESPUESTA = "0";
        private const string EMITIDO = "1";
        private const string RECHAZADO = "2";
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string BUSCAR_DOCUMENTO = "BUSCAR_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        private const string ACTUALIZAR_DOCUMENTO = "ACTUALIZAR_DOCUMENTO";
        private const string DESCARGAR_DOCUMENTO = "DESCARGAR_DOCUMENTO";
        private const string ANULAR_DOCUMENTO = "ANULAR_DOCUMENTO";
        private const string DESCARGAR = "Descargar";

        /// <summary>
        /// Constantes para el documento XSLT de Request
        /// </summary>
        private const string FACTURA = "FACTURA";
        private const string NC = "NC";
        private const string ND = "ND";

        /// <summary>
        /// Constantes del XML parametros_adicionales
        /// </summary>
        private const string NODO_FACTURADOR_ELECTRONICO = "parametros_adicionales/facturador_electronico";

        /// <summary>
        /// Constantes del log
        /// </summary>
        private const string NODO_GUARDAR_LOG = "parametros_adicionales/guardar_log";
        private const string NODO_RUTA_LOG = "parametros_adicionales/ruta_log";


        /// <summary>
        /// Constante de los tags del XML parametros_peticion
        /// </summary>
        private const string NODO_TIPO_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@tipo_documento";

        /// <summary>
        /// Variables
        /// </summary>
        [ThreadStatic] private static string facturador_electronico = "";
        /// <summary>
        /// Thread-static, so concurrent requests on different threads do not see each other's
        /// provider, type or log settings. Only values set by InicializarParametros on the current
        /// thread are meaningful.
        /// </summary>
        [ThreadStatic] private static string tipo_documento = "";
        [ThreadStatic] private static string RutaLog;
        [ThreadStatic] private static bool GuardarLog;
        private static BridgeClient ServiceSoapClient;

        /// <summary>
        /// Reads the document type from the request, and the provider, log flag and log path from
        /// the additional parameters. Example: provider text "Facture Colombia V2" becomes "FACTURE
        /// COLOMBIA V2" and then "FACTURE COLOMBIA", so every such variant maps to one dispatch
        /// case.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            var parametrosAdicionales_SoapRequest = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            var parametros_soapRequest = new ClsXMLFile(_Request.Xml_peticion);
            


            string guardar_log;

            tipo_documento = parametros_soapRequest.GetValueNodo(NODO_TIPO_DOCUMENTO, string.Empty);

            facturador_electronico = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_FACTURADOR_ELECTRONICO, string.Empty).ToUpper();
            facturador_electronico = facturador_electronico.Contains("FACTURE COLOMBIA") ? "FACTURE COLOMBIA" : facturador_electronico;

            guardar_log = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_GUARDAR_LOG, string.Empty);
            RutaLog = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_RUTA_LOG, string.Empty);

            // A missing or empty guardar_log counts as 0. Any value other than 1 or 0, such as
            // "true", stops the request with an exception.
            guardar_log = string.IsNullOrEmpty(guardar_log) ? "0" : guardar_log;

            if (!guardar_log.Equals("1") && !guardar_log.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // The log folder is created only when logging is on and a path was given. GuardarLog
            // ends true only for value 1 together with a non-empty path.
            if (Convert.ToBoolean(Convert.ToInt32(guardar_log)) && !string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }

            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(guardar_log)) : false;
        }


        public static SoapResponse Procesar(SoapRequest _Request)
        {

            // Removes runs of spaces between a '>' and the next '<'; tabs and line breaks are not
            // touched. The half-second timeout makes a slow match throw
            // RegexMatchTimeoutException.
            _Request.Xml_peticion = Regex.Replace(_Request.Xml_peticion, @"> +<", "><",
                RegexOptions.IgnoreCase, TimeSpan.FromSeconds(0.5));

            var soapResponse = new SoapResponse();
            string xmlResponse_Documento = "";

            // Must run before the switch, because every dispatcher reads the thread fields it
            // sets.
            InicializarParametros(_Request);

            // Proceso is compared upper-cased. ESTADO_DOCUMENTO and BUSCAR_DOCUMENTO share one
            // path, while LISTAR_DOCUMENTOS, ENVIAR_CLIENTE and ACTUALIZAR_DOCUMENTO fall to the
            // default and throw.
            switch (_Request.Proceso.ToUpper())
            {
                case CARGAR_DOCUMENTO:
                    xmlResponse_Documento = CargarDocumentoEmision(_Request);
                    break;
                case ESTADO_DOCUMENTO:
                case BUSCAR_DOCUMENTO:
                    xmlResponse_Documento = ConsultarDocumentos(_Request);
                    break;
                case ANULAR_DOCUMENTO:
                    xmlResponse_Documento = AnularDocumentos(_Request);
                    break;
                case DESCARGAR_DOCUMENTO:
                    xmlResponse_Documento = ListarConsultarDocumentos(_Request);
                    break;
                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [ESTADO_DOCUMENTO] [ANULAR_DOCUMENTO] ");
            }

            // The response XSLT is selected by "Universal." plus the provider name, with no
            // document type. The LANTERO branches append a configured suffix to that name, so
            // their responses use "Universal.LANTERO." followed by the setting.
            string xmlResponse_Procesado = XsltTransformation.TransformarXML(xmlResponse_Documento, "Universal." + facturador_electronico, string.Empty, TipoXsltTransformation.Responses);
            Log.CreateLog(xmlResponse_Procesado + " " + facturador_electronico + " " + _Request.Proceso , false, "", true, "log");
            soapResponse.Xml = xmlResponse_Procesado;
            return soapResponse;
        }
        /// <summary>
        /// Checks that a request XSLT exists for the provider and document type, transforms the
        /// request, and stores the result in Xml_peticion_transformado, where the provider handlers
        /// read it. It then calls that provider's send method; a provider not listed falls to the
        /// UBL Colombia file handler.
        /// </summary>
        private static string CargarDocumentoEmision(SoapRequest _Request)
        {
            var soapResponse = new SoapResponse();
            String xmlResponse_Transformed = "";
            String xmlResponse_Documento = "";
            String estado = "";

            try
            {
                estado = "Incio transformacion";
                Log.CreateLog(estado + " " + _Request.Facturador + " " + _Request.Proceso, false, "", true, "log");
                string rutaXSLT;
                // Failing here reports the XSLT path that was looked up, rather than a later
                // transformation error.
                if (!XsltTransformation.ExistsXSLT(_Request.Xml_peticion, facturador_electronico, tipo_documento, TipoXsltTransformation.Requests, out rutaXSLT))
                {
                    throw new ArgumentException("no existe el archivo XSLT del facturador en la ruta: " + rutaXSLT);
                }

                string xml_peticion_transformado = XsltTransformation.TransformarXML(_Request.Xml_peticion, facturador_electronico, tipo_documento, TipoXsltTransformation.Requests);
                _Request.Xml_peticion_transformado = xml_peticion_transformado;
                estado = "xml transformado";
                estado = "seleccion de facturador no universal";
                Log.CreateLog(estado + " " + xml_peticion_transformado + " " + _Request.Proceso, false, "", true, "log");

                switch (facturador_electronico.ToUpper())
                {
                    case "MYSATCOM_CR":
                        soapResponse = TellaVo.ProcesarPeticiones_MyMelneNoCR.Procesar(_Request);
                        xmlResponse_Documento = soapResponse.Xml;
                        break;
                    case "EFACT":
                        xmlResponse_Documento = TellaVo.ProcesarPeticiones_EfactPeru.CargarDocumentoEmision(_Request);
                        break;
                    case "FACTURE COLOMBIA":
                        xmlResponse_Documento = TellaVo.ProcesarPeticiones_FactureColombia_Version2.EmitirDocumentos(_Request);
                        break;
                    case "LANTERO":
                        xmlResponse_Documento = TellaVo.ProcesarPeticiones_LanteroMexico.CargarDocumentoEmision(_Request);
                        // Changes the thread's provider name after the call, so Procesar picks a
                        // response XSLT for the configured variant.
                        facturador_electronico = facturador_electronico + "." + ConfigurationManager.AppSettings["LanteroMex_Facturador"];
                        break;
                    case "ASPEL":
                        xmlResponse_Documento = TellaVo.ProcesarPeticiones_AspelMexico.CargarDocumentoEmision(_Request);
                        break;
                    case "CARVAJAL":
                        // The Carvajal_Enable setting chooses between two handlers for the same
                        // provider name: "1" uses the Carvajal handler and any other value uses
                        // the Nortetec one. A missing setting fails at this comparison.
                        if (ConfigurationManager.AppSettings["Carvajal_Enable"].Equals("1"))
                        {
                            xmlResponse_Documento = ProcesarPeticiones_Carvajal.CargarDocumentoEmision(_Request);
                        }
                        else
                        {
                            xmlResponse_Documento = ProcesarPeticiones_Nortetec.CargarDocumentoEmision(_Request);
                        }
                        break;
                    case "INFILE":
                        xmlResponse_Documento = TellaVo.ProcesarPeticiones_InfileGuatemala.CargarDocumentoEmision(_Request);
                        break;
                    case "MYSATCOM_EC":
                        xmlResponse_Documento = TellaVo.ProcesarPeticiones_MyMelneNoEC.CargarDocumentoEmision(_Request);
                        break;
                    default: 
                        xmlResponse_Documento = _Code.Universal.FacturadorUniversal.ProcesarPeticiones_UblColombia.CargarDocumentoEmision(_Request);
                        break;
                }
                return xmlResponse_Documento;
            }
            catch(Exception ex)
            {
                // Only the message survives; the original exception type and stack trace are
                // replaced by ArgumentException.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Dispatches status and search requests with the same provider mapping as sending, but
        /// with no request XSLT and no exception wrapping. The Carvajal setting and the LANTERO
        /// suffix behave as in CargarDocumentoEmision.
        /// </summary>
        private static string ConsultarDocumentos(SoapRequest _Request)
        {
            var soapResponse = new SoapResponse();
            string xmlSalidaDocumento = "";
            switch (facturador_electronico.ToUpper())
            {
                case "MYSATCOM_CR":
                    soapResponse = TellaVo.ProcesarPeticiones_MyMelneNoCR.Procesar(_Request);
                    xmlSalidaDocumento = soapResponse.Xml;
                    break;
                case "EFACT":
                    xmlSalidaDocumento = TellaVo.ProcesarPeticiones_EfactPeru.ConsultarDocumento(_Request);
                    break;
                case "FACTURE COLOMBIA":
                    xmlSalidaDocumento = TellaVo.ProcesarPeticiones_FactureColombia_Version2.ConsultarDocumentos(_Request);
                    break;
                case "LANTERO":
                    xmlSalidaDocumento = TellaVo.ProcesarPeticiones_LanteroMexico.ConsultarDocumentos(_Request);
                    facturador_electronico = facturador_electronico + "." + ConfigurationManager.AppSettings["LanteroMex_Facturador"];
                    break;
                case "CARVAJAL":
                    if (ConfigurationManager.AppSettings["Carvajal_Enable"].Equals("1"))
                    {
                        xmlSalidaDocumento = ProcesarPeticiones_Carvajal.ConsultarDocumentos(_Request, "");
                    }
                    else
                    {
                        xmlSalidaDocumento = ProcesarPeticiones_Nortetec.ConsultarDocumentos(_Request);
                    }
                    break;
                case "INFILE":
                    xmlSalidaDocumento = TellaVo.ProcesarPeticiones_InfileGuatemala.ConsultarDocumentos(_Request);
                    break;
                case "MYSATCOM_EC":
                    xmlSalidaDocumento = TellaVo.ProcesarPeticiones_MyMelneNoEC.EstadoDocumento(_Request);
                    break;
                default:
                    xmlSalidaDocumento = _Code.Universal.FacturadorUniversal.ProcesarPeticiones_UblColombia.ConsultarDocumentos(_Request);
                    break;
            }
            return xmlSalidaDocumento;
        }

        /// <summary>
        /// Transforms the request as sending does, then supports cancellation only for EFACT and
        /// LANTERO. Every other provider, including UBL Colombia, throws.
        /// </summary>
        private static string AnularDocumentos(SoapRequest request)
        {
            //xslt de solicitudes (anular docuemnto electrnico)            
            string resultado = "";
            string rutaXSLT;

            if (!XsltTransformation.ExistsXSLT(request.Xml_peticion, facturador_electronico, tipo_documento, TipoXsltTransformation.Requests, out rutaXSLT))
            {
                throw new ArgumentException("no existe el archivo XSLT del facturador en la ruta: " + rutaXSLT);
            }

            string xml_peticion_transformado = XsltTransformation.TransformarXML(request.Xml_peticion, facturador_electronico, tipo_documento, TipoXsltTransformation.Requests);
            request.Xml_peticion_transformado = xml_peticion_transformado;

            switch (facturador_electronico.ToUpper())
            {
                case "EFACT":
                    resultado = TellaVo.ProcesarPeticiones_EfactPeru.AnularDocumento(request);
                    break;
                case "LANTERO":
                    resultado = TellaVo.ProcesarPeticiones_LanteroMexico.AnularDocumentos(request);
                    facturador_electronico = facturador_electronico + "." + ConfigurationManager.AppSettings["LanteroMex_Facturador"];
                    break;
                default:
                    throw new Exception("No se encuentra este metodo (AnularDocumentos) habilitado para este facturador (" + facturador_electronico + ")");
            }
            return resultado;
        }

        /// <summary>
        /// Supports download only for FACTURE COLOMBIA. It gets an LDF code from the _Version2
        /// handler, replaces the request XML with a Listar wrapper around that code, and lists in
        /// Descargar mode through the ProcesarPeticiones_FactureColombia handler.
        /// </summary>
        private static string ListarConsultarDocumentos(SoapRequest request)
        {
            string resultado = "";

            switch (facturador_electronico.ToUpper())
            {
                case "FACTURE COLOMBIA":

                    string ldf = TellaVo.ProcesarPeticiones_FactureColombia_Version2.GetLDF(request);
                    // This overwrite changes the request object itself, so the caller sees the new
                    // Xml_peticion too.
                    request.Xml_peticion = "<Listar><code>" + ldf + "</code></Listar>";
                    resultado = TellaVo.ProcesarPeticiones_FactureColombia.ListarConsultarDocumentos(DESCARGAR, request);
                    break;
            }

            // Any other provider returns an empty string, which still goes through the response
            // XSLT in Procesar.
            return resultado;
        }

        /// <summary>
        /// Builds an error element named by nodo, with IsSuccess false and the message inside
        /// CDATA. Example: nodo "respuesta", message "x" and code "5" give
        /// &lt;respuesta&gt;&lt;IsSuccess&gt;false&lt;/IsSuccess&gt;&lt;error&gt;&lt;message&gt;&lt;![CDATA[x]]&gt;&lt;/message&gt;&lt;code&gt;5&lt;/code&gt;&lt;/error&gt;&lt;/respuesta&gt;.
        /// </summary>
        private static string ErrorFormateado(string nodo, string mensaje, string codigo)
        {
            return "<" + nodo + "><IsSuccess>false</IsSuccess><error><message><![CDATA[" + mensaje + "]]></message><code>" + codigo + "</code></error></" + nodo + ">";
        }
    }
}
