/*
 * Static SOAP client for an invoicing web service. The static properties hold the endpoint,
 * credentials, separator and log settings that every call reads, so they must be set before any
 * method runs. Each public method builds an envelope, either by string concatenation or through
 * XsltTransformation, and posts it through Send with an operation-specific SOAP action header. It
 * then loads the reply into XmlDocument and reads codigo, mensaje and sometimes a third field from
 * a fixed namespaced path. Results come back as out parameters or as a small XML fragment, and
 * they stay empty when the reply has no codigo element.
 */
using System;
using System.Xml;
using System.Net;
using RestSharp;
using System.Text;
using TellaVo._Code.Peru.LanleRel_Peru;

namespace TellaVo._Code.Peru.LanleRel_Peru21
{
    public class Request
    {
        /// <summary>
        /// Base address for the RestClient that Send creates on every call; ValidaAcceso also puts
        /// it in its error text.
        /// </summary>
        public static string UrlServiceWeb { get; set; }
        /// <summary>
        /// Ruc, Username and Password are copied into each hand-built envelope, with Password
        /// wrapped in CDATA. EstadoDocumento and DescargarDocumento send Ruc only as a prefix of
        /// the document id.
        /// </summary>
        public static string Ruc { get; set; }
        public static string Username { get; set; }
        public static string Password { get; set; }
        /// <summary>
        /// Read only by RetencionPercepcion, which hands it to Helper_General.convertirXML_TXT.
        /// </summary>
        public static string Separador { get; set; }

        /// <summary>
        /// When true, Send passes the outgoing request and a status summary to
        /// Helper_FactureColombia.GuardarLog with RutaLog as the target.
        /// </summary>
        public static bool GuardarLog { get; set; }
        public static string RutaLog { get; set; }

        // Definicion de los parametros SOAP Action
        private const string VALIDAACCESO = "http://tempuri.org/IService/ValidaAcceso";
        /// <summary>
        /// Values for the soapaction header; the reply element names read later follow the same
        /// operation, for example Enviar gives EnviarResponse/EnviarResult.
        /// </summary>
        private const string ENVIARFACTURA = "http://tempuri.org/IService/Enviar";

        private const string RETENCION = "http://tempuri.org/IService/RetencionPercepcion";
        private const string COMUNICACIONBAJA = "http://tempuri.org/IService/ComunicacionBaja";
        private const string ESTADODOCUMENTO = "http://tempuri.org/IService/EstatusDocumento";
        private const string DESCARGARARCHIVO = "http://tempuri.org/IService/DescargaArchivo";
        private const string RETENCIONPERCEPCION = "http://tempuri.org/IService/RetencionPercepcion";
        private const string GUIAREMISION = "http://tempuri.org/IService/GuiasRemision";
        private const string RESUMEN = "http://tempuri.org/IService/EnviarResumen";

        //Definición de nodos de respuestas
        private const string NODO_RESPONSE_VALIDAACCESO = "Envelope/Body/ValidaAccesoResponse/ValidaAccesoResult";
        /// <summary>
        /// The XPath has no prefix and starts from the document element, so it only matches a
        /// request whose root is Factura with Credenciales/Clave beneath it and no XML namespace.
        /// </summary>
        private const string RUTAPASSWORD = "Factura/Credenciales/Clave";




        /// <summary>
        /// Returns true only when the service answers HTTP 200 and the ValidaAccesoResult text is
        /// "true" in any casing. Any other status throws, and every exception reaches the caller as
        /// an ArgumentException that keeps only the message.
        /// </summary>
        public static bool ValidaAcceso()
        {
            #region Variables
            string currentProccess = "";
            IRestResponse response = null;
            #endregion Variables


            try
            {
                // The XML string is built before the try can fail on network work, so a null
                // credential becomes an empty element rather than an error.
                currentProccess = "Cargando request";
                //Request
                string requestXml =
                 "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:tem=\"http://tempuri.org/\">" +
                    "<soapenv:Header/>" +
                    "<soapenv:Body>" +
                        "<tem:ValidaAcceso>" +
                        "<!--Optional:-->" +
                        "<tem:ruc>" + Ruc + "</tem:ruc>" +
                        "<!--Optional:-->" +
                        "<tem:usuario>" + Username + "</tem:usuario>" +
                        "<!--Optional:-->" +
                        "<tem:clave><![CDATA[" + Password + "]]></tem:clave>" +
                     "</tem:ValidaAcceso>" +
                      "</soapenv:Body>" +
                     "</soapenv:Envelope>";

                currentProccess = "Emitiendo request";
                response = Send(requestXml, VALIDAACCESO);
                // Only a 200 reply is parsed. Any other status, including a request that got no
                // reply, goes to the else branch.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string xmlResponse = response.Content;
                    currentProccess = "Recibiendo response";

                    //Response
                    XmlDocument document = new XmlDocument();
                    currentProccess = "Cargando response";
                    document.LoadXml(xmlResponse);
                    currentProccess = "Cargado response";
                    XmlNamespaceManager xmlspace = new XmlNamespaceManager(document.NameTable);
                    xmlspace.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
                    xmlspace.AddNamespace("ns", "http://tempuri.org/");

                    // The reply elements are namespaced, so the path needs the prefixes registered
                    // above; the same path without prefixes would find nothing.
                    XmlNode respuesta = document.SelectSingleNode("s:Envelope/s:Body/ns:ValidaAccesoResponse/ns:ValidaAccesoResult", xmlspace);
                    string valor = "";
                    if (respuesta != null)
                    {
                        valor = respuesta.InnerText;
                    }

                    // The text is uppercased before comparing, so "True" and "true" give true,
                    // while "1", "" or a missing node give false.
                    bool acceso = valor.ToUpper().Equals("TRUE") ? true : false;

                    return acceso;
                    //Response fin
                }
                else
                {
                    // Packs the status code, ResponseStatus, error message, exception, status
                    // description and service address into one message. The catch below re-wraps
                    // it with the same text.
                    throw new ArgumentException(String.Format("[Code:{0}]-\r\n", response.StatusCode) +
                        String.Format("[Estado:{0}]-\r\n", response.ResponseStatus) +
                        "[Error Mensaje:" + response.ErrorMessage + "]-\r\n" +
                        String.Format("[Error Exception:{0}]-\r\n", response.ErrorException) +
                        "[Estado Descipcion:" + response.StatusDescription + "]" +
                        "[Url Servicio: " + UrlServiceWeb + "]"
                        );
                }



            }
            catch (System.Exception ex)
            {
                // Callers only ever see ArgumentException from this method; the original exception
                // type and stack are not kept.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Flow: pick the SOAP action from tipoDocumento, decode the Clave credential inside the
        /// request, check that an XSLT template exists, transform, send, log the reply, then read
        /// codigo, mensaje and numeracion from the result element for that operation. The archivo
        /// output receives the numeracion value, and xml_generado receives the transformed envelope
        /// that was sent.
        /// </summary>
        public static void Emision(string tipoDocumento, string xmlPeticion, out string codigo, out string mensaje, out string archivo, out string xml_generado)
        {
            #region Variables
            string currentProccess = "";
            string facturaTipo;
            string currentPath;
            string action;
            #endregion Variables

            // Cleared first so that a reply without codigo leaves the caller with empty strings
            // instead of unassigned values.
            codigo = "";
            mensaje = "";
            archivo = "";
            xml_generado = "";

            facturaTipo = tipoDocumento;
            string esquema = "LanleRel21";



            // Uppercased so "Retencion" and "retencion" both match. Any other value, such as
            // "FACTURA", falls to Enviar.
            switch (tipoDocumento.ToUpper())
            {
                case "RETENCION":
                    // This literal is the same value held by RETENCIONPERCEPCION.
                    action = "http://tempuri.org/IService/RetencionPercepcion";
                    break;
                case "REMISION":
                    action = GUIAREMISION;
                    break;
                case "RESUMEN":
                    action = RESUMEN;
                    break;
                default:
                    action = ENVIARFACTURA;
                    break;
            }





            try
            {

                //XmlDocument *************************
                XmlDocument xmlDocument = new XmlDocument();
                currentProccess = "cargando xml peticion";
                xmlDocument.LoadXml(xmlPeticion);
                currentProccess = "cargado xml peticion";
                //La credencial del request
                if (xmlDocument.SelectSingleNode(RUTAPASSWORD) != null)
                {
                    // A non-blank Clave is replaced by IniCryptClass.Decode of its text, and
                    // xmlPeticion is rebuilt from the document so the XSLT step sees the decoded
                    // value. A blank or absent Clave leaves the request untouched.
                    string credencial = xmlDocument.SelectSingleNode(RUTAPASSWORD).InnerText;
                    if (!credencial.Trim().Equals(string.Empty))
                    {
                        string passwordTransformada = IniCryptClass.Decode(credencial);
                        xmlDocument.SelectSingleNode(RUTAPASSWORD).InnerText = passwordTransformada;
                        xmlPeticion = xmlDocument.InnerXml;
                    }
                }

                //TRANSFORMACION -XSLT
                currentProccess = "preparando transformacion del xml";
                // The template is looked up by the "LanleRel21" schema and by tipoDocumento with
                // its original casing, not the uppercased form used in the switches.
                if (!XsltTransformation.ExistsXSLT(xmlPeticion, esquema, facturaTipo, TipoXsltTransformation.Requests,out currentPath))
                {
                    // currentPath is filled in by ExistsXSLT, so the message shows where the
                    // template was looked for.
                    throw new ArgumentException("no existe el archivo XSLT del facturador en la ruta: "+ currentPath);
                }

                currentProccess = "preparando transformacion del xml...";
                xml_generado = XsltTransformation.TransformarXML(xmlPeticion, esquema, facturaTipo, TipoXsltTransformation.Requests);

                // Unlike ValidaAcceso, the HTTP status is not checked here; whatever body comes
                // back is parsed.
                IRestResponse response = Send(xml_generado, action);
                string xmlResponse = response.Content;
                currentProccess = "obteniendo respuesta del facturador";
                //Response
                XmlDocument document = new XmlDocument();

                // An empty or non-XML body throws here. The catch then reports the step set just
                // before, "obteniendo respuesta del facturador".
                document.LoadXml(xmlResponse);
                //OBTENIENDO -NAMESPACE

                XmlNamespaceManager xmlspace = new XmlNamespaceManager(document.NameTable);

                xmlspace.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
                xmlspace.AddNamespace("ns", "http://tempuri.org/");
                // The "a" prefix covers the data-contract namespace in which the service returns
                // codigo, mensaje and numeracion.
                xmlspace.AddNamespace("a", "http://schemas.datacontract.org/2004/07/PeruService.Response");
                xmlspace.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");

                // The full reply is logged through Log.CreateLog on every call, whatever
                // GuardarLog says.
                Log.CreateLog("xml de respuesta LanleRel: " + xmlResponse, false, "", true, "log");


                currentProccess = "leyendo codigos de respuestas del facturador";
                XmlNode respuesta_codigo;
                XmlNode respuesta_mensaje;
                XmlNode respuesta_archivo;
                // This must stay in step with the first switch: each case reads the result element
                // of the action chosen there. For example, "REMISION" sent GuiasRemision and now
                // reads GuiasRemisionResponse/GuiasRemisionResult.
                switch (tipoDocumento.ToUpper())
                {
                    case "RETENCION":
                        respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:RetencionPercepcionResponse/ns:RetencionPercepcionResult/a:codigo", xmlspace);
                        respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:RetencionPercepcionResponse/ns:RetencionPercepcionResult/a:mensaje", xmlspace);
                        respuesta_archivo = document.SelectSingleNode("s:Envelope/s:Body/ns:RetencionPercepcionResponse/ns:RetencionPercepcionResult/a:numeracion", xmlspace);
                        break;
                    case "REMISION":
                        respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:GuiasRemisionResponse/ns:GuiasRemisionResult/a:codigo", xmlspace);
                        respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:GuiasRemisionResponse/ns:GuiasRemisionResult/a:mensaje", xmlspace);
                        respuesta_archivo = document.SelectSingleNode("s:Envelope/s:Body/ns:GuiasRemisionResponse/ns:GuiasRemisionResult/a:numeracion", xmlspace);
                        break;
                    case "RESUMEN":
                        respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:EnviarResumenResponse/ns:EnviarResumenResult/a:codigo", xmlspace);
                        respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:EnviarResumenResponse/ns:EnviarResumenResult/a:mensaje", xmlspace);
                        respuesta_archivo = document.SelectSingleNode("s:Envelope/s:Body/ns:EnviarResumenResponse/ns:EnviarResumenResult/a:numeracion", xmlspace);
                        break;
                    default:
                        respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:EnviarResponse/ns:EnviarResult/a:codigo", xmlspace);
                        respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:EnviarResponse/ns:EnviarResult/a:mensaje", xmlspace);
                        respuesta_archivo = document.SelectSingleNode("s:Envelope/s:Body/ns:EnviarResponse/ns:EnviarResult/a:numeracion", xmlspace);
                        break;
                }

                // Only the presence of codigo is tested; mensaje and numeracion are then read
                // directly.
                if (respuesta_codigo != null)
                {
                    codigo = respuesta_codigo.InnerText;
                    mensaje = respuesta_mensaje.InnerText;
                    archivo = respuesta_archivo.InnerText;
                    //RESPONSE EXITOSO-FIN
                }
                else
                {
                    // No exception is raised here, so a caller has to treat an empty codigo as "no
                    // answer from the service".
                    currentProccess = "sin respuesta del facturador";
                    //RESPONSE ERROR
                }


            }
            catch (System.Exception ex)
            {
                // The message gets the failing step appended. For example, invalid request XML
                // gives "<parser message> - Emision:cargando xml peticion".
                throw new ArgumentException(ex.Message+ " - Emision:" + currentProccess );
            }




        }
        /// <summary>
        /// Asks for the state of one document, sent as Ruc + "-" + documento (Ruc "20100" and
        /// documento "F001-1" become "20100-F001-1"). There is no try/catch here, so exceptions
        /// from Send or LoadXml reach the caller unchanged.
        /// </summary>
        public static void EstadoDocumento(string documento, out string codigo, out string mensaje)
        {
            codigo = "";
            mensaje = "";
            string requestXml = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:tem=\"http://tempuri.org/\">" +
                   "<soapenv:Header/>" +
                   "<soapenv:Body>" +
                      "<tem:EstatusDocumento>" +
                       "<!--Optional:-->" +
                       "<tem:usuario>" + Username + "</tem:usuario>" +
                       "<!--Optional:-->" +
                       "<tem:clave><![CDATA[" + Password + "]]></tem:clave>" +
                       "<!--Optional:-->" +
                       "<tem:documento>" + Ruc + "-" + documento + "</tem:documento>" +
                    "</tem:EstatusDocumento>" +
                     "</soapenv:Body>" +
                    "</soapenv:Envelope>";

            // The HTTP status is not checked; the body is logged and then parsed as it is.
            IRestResponse response = Send(requestXml, ESTADODOCUMENTO);
            string xmlResponse = response.Content;
            Log.CreateLog("response estado" + xmlResponse, false, "", true, "log");
            //Response
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlResponse);
            XmlNamespaceManager xmlspace = new XmlNamespaceManager(document.NameTable);
            xmlspace.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            xmlspace.AddNamespace("ns", "http://tempuri.org/");
            xmlspace.AddNamespace("a", "http://schemas.datacontract.org/2004/07/PeruService.Response");
            xmlspace.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            XmlNode respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:EstatusDocumentoResponse/ns:EstatusDocumentoResult/a:codigo", xmlspace);
            XmlNode respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:EstatusDocumentoResponse/ns:EstatusDocumentoResult/a:mensaje", xmlspace);
            // When codigo is missing, both outputs stay "".
            if (respuesta_codigo != null)
            {
                codigo = respuesta_codigo.InnerText;
                mensaje = respuesta_mensaje.InnerText;
            }
        }

        /// <summary>
        /// Requests one file for a document. tipoDescarga goes out as tipoArchivo, and the document
        /// id gets the same Ruc prefix as in EstadoDocumento.
        /// </summary>
        public static void DescargarDocumento(string documento, string tipoDescarga, out string codigo, out string mensaje, out string archivo)
        {
            codigo = "";
            mensaje = "";
            archivo = "";
            string requestXml = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:tem=\"http://tempuri.org/\">" +
                               "<soapenv:Header/>" +
                               "<soapenv:Body>" +
                                  "<tem:DescargaArchivo>" +
                                   "<!--Optional:-->" +
                                   "<tem:usuario>" + Username + "</tem:usuario>" +
                                   "<!--Optional:-->" +
                                   "<tem:clave><![CDATA[" + Password + "]]></tem:clave>" +
                                   "<!--Optional:-->" +
                                   "<tem:documento>" + Ruc + "-" + documento + "</tem:documento>" +
                                   "<!--Optional:-->" +
                                   "<tem:tipoArchivo>" + tipoDescarga + "</tem:tipoArchivo>" +
                                "</tem:DescargaArchivo>" +
                                 "</soapenv:Body>" +
                                "</soapenv:Envelope>";

            IRestResponse response = Send(requestXml, DESCARGARARCHIVO);
            string xmlResponse = response.Content;
            Log.CreateLog("response descargar" + xmlResponse, false, "", true, "log");
            //Response
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlResponse);
            XmlNamespaceManager xmlspace = new XmlNamespaceManager(document.NameTable);
            xmlspace.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            xmlspace.AddNamespace("ns", "http://tempuri.org/");
            xmlspace.AddNamespace("a", "http://schemas.datacontract.org/2004/07/PeruService.Response");
            xmlspace.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            XmlNode respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:DescargaArchivoResponse/ns:DescargaArchivoResult/a:codigo", xmlspace);
            XmlNode respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:DescargaArchivoResponse/ns:DescargaArchivoResult/a:mensaje", xmlspace);
            // Unlike the other operations, the third value comes from an archivo element, returned
            // as its text with no decoding here.
            XmlNode respuesta_archivo = document.SelectSingleNode("s:Envelope/s:Body/ns:DescargaArchivoResponse/ns:DescargaArchivoResult/a:archivo", xmlspace);
            if (respuesta_codigo != null)
            {
                codigo = respuesta_codigo.InnerText;
                mensaje = respuesta_mensaje.InnerText;
                archivo = respuesta_archivo.InnerText;
            }
        }

        /// <summary>
        /// Returns a CodigoError/Descripcion fragment, or an empty string when the reply has no
        /// codigo. It uses the "Remision" template under the "LanleRel21" schema.
        /// </summary>
        public static string GuiaRemision(SoapRequest request)
        {
            #region Variables
            string currentPath;
            #endregion Variables

            string xmlRequestNew = "";

            //TRANSFORMACION -XSLT
            if (!XsltTransformation.ExistsXSLT(request.Xml_peticion, "LanleRel21", "Remision", TipoXsltTransformation.Requests, out currentPath))
            {
                throw new ArgumentException("no existe el archivo XSLT del facturador en la ruta: " + currentPath);
            }

            xmlRequestNew = XsltTransformation.TransformarXML(request.Xml_peticion, "LanleRel21", "Remision", TipoXsltTransformation.Requests);


            // The transformed XML is sent as the whole envelope, so the template has to produce
            // the SOAP wrapper itself.
            IRestResponse response = Send(xmlRequestNew, GUIAREMISION);
            string xmlResponse = response.Content;
            //Response
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlResponse);
            XmlNamespaceManager xmlspace = new XmlNamespaceManager(document.NameTable);
            xmlspace.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            xmlspace.AddNamespace("ns", "http://tempuri.org/");
            xmlspace.AddNamespace("a", "http://schemas.datacontract.org/2004/07/PeruService.Response");
            xmlspace.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            XmlNode respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:GuiasRemisionResponse/ns:GuiasRemisionResult/a:codigo", xmlspace);
            XmlNode respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:GuiasRemisionResponse/ns:GuiasRemisionResult/a:mensaje", xmlspace);
            string codigo = "";
            string mensaje = "";
            string respuesta = "";
            if (respuesta_codigo != null)
            {
                codigo = respuesta_codigo.InnerText;
                mensaje = respuesta_mensaje.InnerText;
                // Two sibling elements with no enclosing root, each ending in CRLF. For example,
                // codigo "0" and mensaje "OK" give
                // "<CodigoError>0</CodigoError>\r\n<Descripcion>OK</Descripcion>\r\n".
                respuesta = "<CodigoError>" + codigo + "</CodigoError>\r\n" +
                    "<Descripcion>" + mensaje + "</Descripcion>\r\n";
            }
            return respuesta;


        }

        /// <summary>
        /// Converts the request XML to a separated text layout, encodes it as Base64 of its UTF-8
        /// bytes and sends it in the layout field. It returns the same CodigoError/Descripcion
        /// fragment as GuiaRemision, or "" when there is no codigo.
        /// </summary>
        public static string RetencionPercepcion(SoapRequest request)
        {

            string xmlNuevo = Helper_General.convertirXML_TXT(request.Xml_peticion, Separador);

            //Este xml debe codificarse en base 64
            byte[] encodedDataAsBytes = System.Text.Encoding.UTF8.GetBytes(xmlNuevo);
            // For example, a layout "AB" is bytes 0x41 0x42, which encode to "QUI=". The Base64
            // text needs no CDATA because it uses only letters, digits, '+', '/' and '='.
            string encodedFileData = Convert.ToBase64String(encodedDataAsBytes);
            //hasta aqui la codificación

            string requestXml = 
                    "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:tem=\"http://tempuri.org/\">" +
                       "<soapenv:Header/>" +
                       "<soapenv:Body>" +
                          "<tem:RetencionPercepcion>" +
                           "<!--Optional:-->" +
                           "<tem:ruc>" + Ruc + "</tem:ruc>" +
                           "<!--Optional:-->" +
                           "<tem:usuario>" + Username + "</tem:usuario>" +
                           "<!--Optional:-->" +
                           "<tem:clave><![CDATA[" + Password + "]]></tem:clave>" +
                           "<!--Optional:-->" +
                           "<tem:layout>" + encodedFileData + "</tem:layout>" +
                        "</tem:RetencionPercepcion>" +
                         "</soapenv:Body>" +
                        "</soapenv:Envelope>";

            // The HTTP status is not checked, and with no try/catch a parse failure propagates
            // unchanged.
            IRestResponse response = Send(requestXml, RETENCIONPERCEPCION);
            string xmlResponse = response.Content;
            //Response
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlResponse);
            XmlNamespaceManager xmlspace = new XmlNamespaceManager(document.NameTable);
            xmlspace.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            xmlspace.AddNamespace("ns", "http://tempuri.org/");
            xmlspace.AddNamespace("a", "http://schemas.datacontract.org/2004/07/PeruService.Response");
            xmlspace.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            XmlNode respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:RetencionPercepcionResponse/ns:RetencionPercepcionResult/a:codigo", xmlspace);
            XmlNode respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:RetencionPercepcionResponse/ns:RetencionPercepcionResult/a:mensaje", xmlspace);

            string codigo = "";
            string mensaje = "";
            string respuesta = "";
            if (respuesta_codigo != null)
            {
                codigo = respuesta_codigo.InnerText;
                mensaje = respuesta_mensaje.InnerText;
                respuesta = "<CodigoError>" + codigo + "</CodigoError>\r\n" +
                    "<Descripcion>" + mensaje + "</Descripcion>\r\n";

                return respuesta;

            }
            return respuesta;
        }

        /// <summary>
        /// Sends a cancellation for one document, with Ruc as a separate field and documento sent
        /// unprefixed, unlike EstadoDocumento. xmlRespuesta returns the raw reply body, and
        /// numeracion comes from the result's numeracion element.
        /// </summary>
        public static void ComunicacionBaja(string documento, string motivo, out string codigo, out string mensaje, out string numeracion, out string xmlRespuesta)
        {
            // xmlRespuesta is not cleared here because it is set from the reply before any
            // parsing.
            codigo = "";
            mensaje = "";
            numeracion = "";
            string requestXml = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:tem=\"http://tempuri.org/\">" +
                        "<soapenv:Header/>" +
                        "<soapenv:Body>" +
                           "<tem:ComunicacionBaja>" +
                            "<!--Optional:-->" +
                            "<tem:ruc>" + Ruc + "</tem:ruc>" +
                            "<!--Optional:-->" +
                            "<tem:usuario>" + Username + "</tem:usuario>" +
                            "<!--Optional:-->" +
                            "<tem:clave><![CDATA[" + Password + "]]></tem:clave>" +
                            "<!--Optional:-->" +
                            "<tem:documento>" + documento + "</tem:documento>" +
                            "<!--Optional:-->" +
                            "<tem:motivo>" + motivo + "</tem:motivo>" +
                         "</tem:ComunicacionBaja>" +
                          "</soapenv:Body>" +
                         "</soapenv:Envelope>";

            IRestResponse response = Send(requestXml, COMUNICACIONBAJA);
            // Assigned before LoadXml, so the raw body is in hand even when it is not valid XML.
            xmlRespuesta = response.Content;
            //Response
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlRespuesta);
            XmlNamespaceManager xmlspace = new XmlNamespaceManager(document.NameTable);
            xmlspace.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            xmlspace.AddNamespace("ns", "http://tempuri.org/");
            xmlspace.AddNamespace("a", "http://schemas.datacontract.org/2004/07/PeruService.Response");
            xmlspace.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            XmlNode respuesta_codigo = document.SelectSingleNode("s:Envelope/s:Body/ns:ComunicacionBajaResponse/ns:ComunicacionBajaResult/a:codigo", xmlspace);
            XmlNode respuesta_mensaje = document.SelectSingleNode("s:Envelope/s:Body/ns:ComunicacionBajaResponse/ns:ComunicacionBajaResult/a:mensaje", xmlspace);
            XmlNode respuesta_numeracion = document.SelectSingleNode("s:Envelope/s:Body/ns:ComunicacionBajaResponse/ns:ComunicacionBajaResult/a:numeracion", xmlspace);
            // When codigo is missing, codigo, mensaje and numeracion stay "".
            if (respuesta_codigo != null)
            {
                codigo = respuesta_codigo.InnerText;
                mensaje = respuesta_mensaje.InnerText;
                numeracion = respuesta_numeracion.InnerText;
            }
        }

        /// <summary>
        /// Posts one SOAP envelope to UrlServiceWeb with a new RestClient on every call. The
        /// response is returned whatever its status, so checking success is left to each caller.
        /// Exceptions raised here become ArgumentException with only the message kept.
        /// </summary>
        private static IRestResponse Send(string requestXml, string soapaction)
        {
            try
            {
                //http://stackoverflow.com/questions/15104224/c-sharp-a-connection-was-forcibly-closed-by-the-remote-host
                ServicePointManager.Expect100Continue = false;

                var client = new RestClient(UrlServiceWeb);
                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "text/xml");
                // The operation is chosen by this header value; HTTP header names are
                // case-insensitive, so the lowercase name is equivalent.
                request.AddHeader("soapaction", soapaction);
                request.AddHeader("Accept", "*/*");
                // With ParameterType.RequestBody the first argument is taken as the body's content
                // type and the envelope becomes the raw body.
                request.AddParameter("text/xml", requestXml, ParameterType.RequestBody);
                if (GuardarLog)
                {
                    // Logged before Execute so the outgoing request is recorded even if the call
                    // itself throws.
                    Helper_FactureColombia.GuardarLog(RutaLog, request, UrlServiceWeb);
                }

                IRestResponse response = client.Execute(request);
                if (GuardarLog)
                {
                    // The summary records ResponseStatus, ErrorException, ErrorMessage and
                    // StatusDescription, which carry the outcome when no usable reply arrived.
                    string log = String.Format("Estado: {0}", response.ResponseStatus) +
                        String.Format("- Error Exception: {0}", response.ErrorException) +
                        "- Error Mensaje: " + response.ErrorMessage +
                        "- Estado Descipcion: " + response.StatusDescription;
                    Helper_FactureColombia.GuardarLog(RutaLog, log, UrlServiceWeb);
                }

                return response;
            }
            catch (System.Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
    }
}
