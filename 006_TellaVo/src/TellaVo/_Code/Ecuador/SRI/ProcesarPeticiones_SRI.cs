/*
 * Handles Ecuador SRI document requests. Procesar loads the per-request parameters into static
 * fields, then picks emission, status query, email resend or download from the process name.
 * Emission signs the request XML, checks it against an XSD, posts it base64-encoded to the
 * reception URL, and then asks the authorization URL about the access key. AutorizacionComprobante
 * leaves its outcome in public static fields, and CargarDocumentoEmision and EstadoDocumento read
 * those fields right after calling it. Emission and status queries build up a per-thread log text
 * and write it out both on success and on failure.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using TellaVo._Code.Universal.FacturadorUniversal;
using TellaVo.Clases;
using ZeusXadesNet.Clases;

namespace TellaVo._Code.Ecuador.SRI
{
    /// <summary>
    /// Every member is static. A value set during one request stays in its field until the next
    /// InicializarParametros or AutorizacionComprobante call overwrites it.
    /// </summary>
    public class ProcesarPeticiones_SRI
    {
        #region Constantes
        private const string SRI = "SRI";
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string REENVIO_EMAIL = "REENVIO_EMAIL";
        private const string DESCARGAR_DOCUMENTO = "DESCARGAR_DOCUMENTO";

        //ENVIROMENTS
        private const string PRODUCCION = "PRODUCCION";
        private const string PRUEBAS = "PRUEBAS";

        //URL's
        private const string URLVALIDARCOMPRBANTEPRODUCCION = "SRI_ValidarComprobante_Produccion";
        private const string URLAUTORIZACIONCOMPROBANTEPRODUCCION = "SRI_AutorizacionComprobante_Produccion";
        private const string URLVALIDARCOMPROBANTETEST = "SRI_ValidarComprobante_Test";
        private const string URLAUTORIZACIONCOMPROBANTETEST = "SRI_AutorizacionComprobante_Test";

        //Tipo documento
        private const string FACTURA = "01";
        private const string LIQUIDACION = "03";
        private const string NOTA = "04";
        private const string REMISION = "06";
        private const string RETENCION = "07";

        //RESPUESTA SRI

        private const string RECIBIDA = "RECIBIDA";
        private const string AUTORIZADO = "AUTORIZADO";
        /// <summary>
        /// These are the result codes written into responses. A state of AUTORIZADO gives OK, and
        /// every other state gives ERROR.
        /// </summary>
        private const string OK = "11";
        private const string ERROR = "99";

        #endregion
        #region Atributos

        /// <summary>
        /// InicializarParametros fills these on every request. After it runs, the two URL fields
        /// hold the configured URL, not the AppSettings key name.
        /// </summary>
        private static string urlAutorizacion = "";
        private static string urlRecepcion = "";
        private static string Request_Username;
        private static string Request_Password;
        private static string Certificate_Path;
        private static string codTipoDocumento;
        private static string versionDocumento;
        private static string claveAcceso;
        private static string EnvironmentURL;
        private static string RutaLog;
        private static bool GuardarLog;
        /// <summary>
        /// Only log is per-thread. Every other static field in this class is shared by all threads
        /// that call it.
        /// </summary>
        [ThreadStatic]
        static string log = string.Empty;
        #endregion

        /// <summary>
        /// These hold the results of the most recent AutorizacionComprobante call. It clears them
        /// when it starts, and its callers read them straight after it returns.
        /// </summary>
        public static List<mensajeSRI> mensajesAutorizacion = new List<mensajeSRI>();
        public static string descripcionAutorizacion = string.Empty;
        public static string estadoAutorizacion = string.Empty;
        public static string codeAutorizacion = string.Empty;
        public static string fechaAutorizacion = string.Empty;
        public static string messageAutorizacion = string.Empty;

        #region Proceso

        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse _Response = new SoapResponse();
            // The log is reset first, so the text written for this request does not carry over
            // from an earlier request on the same thread.
            log = string.Empty;
            // InicializarParametros parses Xml_peticion, so every process needs well-formed
            // request XML, even those that read nothing else from it.
            InicializarParametros(_Request);
            string xmlResponse = "";
            // The process name is upper-cased before comparing, so "estado_documento" also selects
            // ESTADO_DOCUMENTO.
            switch (_Request.Proceso.ToUpper())
            {
                case CARGAR_DOCUMENTO:
                    #region Recepcion documentos- CARGAR_DOCUMENTO
                    xmlResponse = CargarDocumentoEmision(_Request);
                    #endregion
                    break;

                case ESTADO_DOCUMENTO:
                    #region Estado del lote - ESTADO_DOCUMENTO
                    xmlResponse = EstadoDocumento(_Request);
                    #endregion
                    break;

                case REENVIO_EMAIL:
                    #region Reenvío Email - REENVIO_EMAIL
                    xmlResponse = ReenvioCorreoSRI(_Request);
                    #endregion
                    break;

                case DESCARGAR_DOCUMENTO:
                    #region DESCARGAR_DOCUMENTO
                    xmlResponse = DescargarDocumento(_Request);
                    #endregion
                    break;
                default:
                    string messageError = string.Format("Debe digitar un proceso valido: {0} {1} {2} {3}", CARGAR_DOCUMENTO, ESTADO_DOCUMENTO, REENVIO_EMAIL, DESCARGAR_DOCUMENTO);
                    throw new Exception(messageError);
            }
            _Response.Xml = xmlResponse;
            return _Response;
        }

        /// <summary>
        /// Copies parametros_adicionales and facts from the request XML into the static fields. The
        /// URLs, certificate, password and document code used later all come from here, so this
        /// must run before any SRI call.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile xmlFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            Request_Username = xmlFile.GetValueNodo("parametros_adicionales/username", "");
            Request_Password = xmlFile.GetValueNodo("parametros_adicionales/password", "");
            Certificate_Path = xmlFile.GetValueNodo("parametros_adicionales/certificate_path", "");
            // A missing environment_url defaults to "Pruebas". That default passes the check
            // below, because the comparison upper-cases it first.
            EnvironmentURL = xmlFile.GetValueNodo("parametros_adicionales/environment_url", "Pruebas");
            string guardarLog = xmlFile.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = xmlFile.GetValueNodo("parametros_adicionales/ruta_log", "");
            
            XmlDocument _xml = new XmlDocument();
            _xml.LoadXml(_Request.Xml_peticion);

            // //claveAcceso searches the whole document and uses the first match. When there is no
            // match the key is an empty string.
            claveAcceso = _xml.SelectSingleNode("//claveAcceso") != null ? _xml.SelectSingleNode("//claveAcceso").InnerText.Trim() : string.Empty;

            // An empty guardar_log counts as "0". Any value other than exactly "1" or "0", such as
            // "true", is rejected.
            guardarLog = string.IsNullOrEmpty(guardarLog) ? "0" : guardarLog;
            if (!guardarLog.Equals("1") && !guardarLog.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // The log folder is created only when a path is given, and only if it does not already
            // exist.
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }

            // Logging is on only when ruta_log is set and guardar_log is "1". In that case "1"
            // converts to the integer 1 and then to true.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(guardarLog)) : false;

            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? PRUEBAS : EnvironmentURL;

            if (EnvironmentURL.ToUpper() != PRODUCCION && EnvironmentURL.ToUpper() != PRUEBAS)
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }

            //Obtenemos URLAutorizacion
            urlAutorizacion = EnvironmentURL.ToUpper().Equals(PRODUCCION) ? URLAUTORIZACIONCOMPROBANTEPRODUCCION : URLAUTORIZACIONCOMPROBANTETEST;
            // The URL is found in two steps. First the AppSettings key is picked by environment,
            // then the key is replaced with its configured value. A missing key yields null.
            urlAutorizacion = ConfigurationManager.AppSettings[urlAutorizacion];

            //Obtenemos URLRecepcion
            urlRecepcion = EnvironmentURL.ToUpper().Equals(PRODUCCION) ? URLVALIDARCOMPRBANTEPRODUCCION : URLVALIDARCOMPROBANTETEST;
            // This is the same two-step lookup, here for the reception (validarComprobante)
            // endpoint.
            urlRecepcion = ConfigurationManager.AppSettings[urlRecepcion];

            //Obtenemos tipo de documento
            codTipoDocumento = _xml.SelectSingleNode("factura/infoTributaria/codDoc") != null ? _xml.SelectSingleNode("factura/infoTributaria/codDoc").InnerText.Trim() : string.Empty;
            codTipoDocumento = _xml.SelectSingleNode("comprobanteRetencion/infoTributaria/codDoc") != null ? _xml.SelectSingleNode("comprobanteRetencion/infoTributaria/codDoc").InnerText.Trim() : codTipoDocumento;
            codTipoDocumento = _xml.SelectSingleNode("notaCredito/infoTributaria/codDoc") != null ? _xml.SelectSingleNode("notaCredito/infoTributaria/codDoc").InnerText.Trim() : codTipoDocumento;
            codTipoDocumento = _xml.SelectSingleNode("guiaRemision/infoTributaria/codDoc") != null ? _xml.SelectSingleNode("guiaRemision/infoTributaria/codDoc").InnerText.Trim() : codTipoDocumento;
            codTipoDocumento = _xml.SelectSingleNode("notaDedito/infoTributaria/codDoc") != null ? _xml.SelectSingleNode("notaDedito/infoTributaria/codDoc").InnerText.Trim() : codTipoDocumento;

            // The version is read only from a factura root. Every other document leaves it empty,
            // and ValidarXml then uses 1.1.0.
            versionDocumento = _xml.SelectSingleNode("factura/@version") != null ? _xml.SelectSingleNode("factura/@version").InnerText.Trim() : string.Empty;
        }

        /// <summary>
        /// Builds the XSD name from the prefix and the version. For example, codDoc "01" with
        /// version "1.0.0" gives FA.1.0.0. A code not in the switch leaves tipoXSD as "zz", and
        /// validation is skipped.
        /// </summary>
        private static void ValidarXml(string xmlPeticion)
        {
            string tipoXSD = "zz";
            string strValido = string.Empty;
            // The default is written back into the shared field, so it stays in place until the
            // next InicializarParametros call.
            versionDocumento = versionDocumento == string.Empty ? "1.1.0" : versionDocumento;

            switch (codTipoDocumento)
            {
                case FACTURA:
                    tipoXSD = "FA";
                    break;

                case LIQUIDACION:
                    tipoXSD = "LC";
                    break;

                case NOTA:
                    tipoXSD = "NC";
                    break;

                case REMISION:
                    tipoXSD = "RM";
                    break;

                case RETENCION:
                    tipoXSD = "CR";
                    break;
            }

            // "zz" marks an unmapped document code. Such documents are sent without any schema
            // check.
            if (!tipoXSD.Equals("zz"))
            {
                // Validación del ESQUEMA XSD del comprobante
                strValido = XsdValidation.ValidarXML(xmlPeticion, SRI, SRI, tipoXSD + "." + versionDocumento, "http://www.w3.org/2000/09/xmldsig#");
                // A non-empty result from XsdValidation is the error text. It is wrapped and
                // thrown, which stops emission before anything is sent to the SRI.
                if (!string.IsNullOrEmpty(strValido))
                {
                    throw new Exception("Validación XSD: " + strValido);
                }
            }
        }
        #endregion
        #region Funciones Auxiliares
        /// <summary>
        /// Reads the two characters at index 8 and 9 of the access key. For example, a key with
        /// "07" there returns "CR". An unlisted code returns the whole key unchanged, and a key
        /// shorter than 10 characters makes Substring throw.
        /// </summary>
        public static string TipoDocumento(string tipoDocumento)
        {
            string codeTipoDocumento = tipoDocumento.Substring(8, 2);
            switch (codeTipoDocumento)
            {
                case FACTURA:
                    tipoDocumento = "FA";
                    break;

                case LIQUIDACION:
                    tipoDocumento = "LC";
                    break;

                case NOTA:
                    tipoDocumento = "NC";
                    break;

                case REMISION:
                    tipoDocumento = "RM";
                    break;

                case RETENCION:
                    tipoDocumento = "CR";
                    break;
            }
            return tipoDocumento;
        }

        /// <summary>
        /// Uses the same mapping as TipoDocumento but takes the code itself. "04" gives "NC", and
        /// an unlisted code is returned exactly as given.
        /// </summary>
        public static string GetReportNam(string tipoDocumento)
        {
            switch (tipoDocumento)
            {
                case FACTURA:
                    tipoDocumento = "FA";
                    break;

                case LIQUIDACION:
                    tipoDocumento = "LC";
                    break;

                case NOTA:
                    tipoDocumento = "NC";
                    break;

                case REMISION:
                    tipoDocumento = "RM";
                    break;

                case RETENCION:
                    tipoDocumento = "CR";
                    break;
            }
            return tipoDocumento;
        }

        private static string OcultarPassword(string xml)
        {
            // Null or empty input is returned as it is, so the Regex call never receives null.
            if (string.IsNullOrEmpty(xml))
            {
                return xml;
            }
            // The lazy match stops at the first closing tag, Singleline lets the value span lines,
            // and IgnoreCase also matches <PASSWORD>. For example, <password>abc</password>
            // becomes <password>***</password>. Opening tags with attributes are not matched.
            return Regex.Replace(xml, "<password>.*?</password>", "<password>***</password>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }

        #endregion
        #region Método SRI

        /// <summary>
        /// The steps run in order: sign, validate, send to reception, then query authorization. The
        /// response merges the reception state with the authorization results left in the static
        /// fields. Any failure is logged and rethrown as an ArgumentException.
        /// </summary>
        public static string CargarDocumentoEmision(SoapRequest _Request)
        {
            string xmlResponse, xmlFirmado;
            string claveAccessoXmlEntrada = "";
            string messageComplete = "";
            List<mensajeSRI> mensajes = new List<mensajeSRI>();
            // Result
            string estadoAutorizacion2 = string.Empty;
            string autorizado = string.Empty;
            string estado = string.Empty;

            try
            {
                log += "(*) Iniciando firmado de documento XML..." + Environment.NewLine;
                log += "XML Peticion: " + _Request.Xml_peticion + Environment.NewLine;
                // The password element is masked before the additional parameters are written into
                // the log text.
                log += "XML ParametrosAdicionales: " + OcultarPassword(_Request.Xml_parametros_adicionales) + Environment.NewLine;
                //Firmamos
                Firma firma = new Firma();

                // Signs with the certificate at certificate_path, using the password parameter.
                // The signed XML, not the original request, is what gets validated and sent.
                xmlFirmado = firma.GetXml(_Request.Xml_peticion, Certificate_Path, Request_Password);

                log += "Firma Exitosa" + Environment.NewLine;
                log += "XML Firmado: " + xmlFirmado + Environment.NewLine;
                log += Environment.NewLine;
                log += "-------------------------------------" + Environment.NewLine;


                log += "(*) Validando XML Peticion con la XSD" + Environment.NewLine;
                // obtenemos la clave acceso
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(xmlFirmado);
                // If there are several claveAcceso elements, the loop keeps the last one. This
                // key, taken from the signed XML, is the one sent to the authorization query.
                XmlNodeList xnDocInfo = xml.GetElementsByTagName("claveAcceso");

                for (int i = 0; i < xnDocInfo.Count; i++)
                {
                    claveAccessoXmlEntrada = xnDocInfo[i].InnerXml;
                }

                // Validation runs on the signed XML, so the schema must accept the signature. That
                // is why the xmldsig namespace is passed in.
                ValidarXml(xmlFirmado);

                log += Environment.NewLine;
                log += "-------------------------------------" + Environment.NewLine;
                log += "(*) Enviando documento al SRI" + Environment.NewLine;


                // Convertir el XML en Base 64
                byte[] encFiles = System.Text.Encoding.UTF8.GetBytes(xmlFirmado);
                string numeroFacturaBase64 = System.Convert.ToBase64String(encFiles, 0, encFiles.Length);

                // Request
                string Request = RequestXml.xmlvalidarComprobante(numeroFacturaBase64);
                log += "Request: " + Request + Environment.NewLine;

                // Envir to SRI
                RestSharp.IRestResponse response = Helper_SRI.Send(Request, "", urlRecepcion);
                log += "Response: " + response.Content + Environment.NewLine;
                // Any status other than 200 is logged and thrown. The catch below then wraps it,
                // so no authorization query is made.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    XmlDocument xmla = new XmlDocument();
                    xmla.LoadXml(response.Content);

                    XmlNamespaceManager manager = new XmlNamespaceManager(xmla.NameTable);
                    // The prefix ns2 must be bound to the reception namespace, or the XPath
                    // queries below would find nothing.
                    manager.AddNamespace("ns2", "http://ec.gob.sri.ws.recepcion");

                    XmlNodeList nodoEstado = xmla.SelectNodes("//ns2:validarComprobanteResponse/RespuestaRecepcionComprobante/estado", manager);

                    XmlNodeList mensaje = xmla.SelectNodes("//ns2:validarComprobanteResponse/RespuestaRecepcionComprobante/comprobantes/comprobante/mensajes/mensaje", manager);

                    // If there are several estado nodes, the last one wins. estadoAutorizacion2
                    // becomes OK only for AUTORIZADO. Every other state, RECIBIDA included, gives
                    // ERROR.
                    foreach (XmlNode nodo in nodoEstado)
                    {
                        estado = nodo.InnerText;
                        autorizado = nodo.InnerText == AUTORIZADO ? "true" : "false";
                        estadoAutorizacion2 = nodo.InnerText == AUTORIZADO ? OK : ERROR;
                    }

                    foreach (XmlNode nodoMensaje in mensaje)
                    {
                        // The children of each mensaje are wrapped in a new mensaje root. This
                        // lets XmlSerializer map them onto mensajeSRI by element name.
                        XmlSerializer reader = new XmlSerializer(typeof(mensajeSRI));
                        using (StringReader sr =
                            new StringReader("<mensaje>" + nodoMensaje.InnerXml + "</mensaje>"))
                        {
                            mensajes.Add((mensajeSRI)reader.Deserialize(sr));
                        }
                    }
                }
                else
                {
                    log += "Error en el llamado del servicio del SRI:";
                    log += (response.ErrorMessage != null) ? "ErrorMessage:" + response.ErrorMessage : "";
                    log += (response.ErrorException != null) ? "ErrorException.Message: " + response.ErrorException.Message : "";
                    throw new Exception(string.Format("Error en el llamado del servicio del SRI. Reintentar la peticion.{0}{1}{0}{2}", Environment.NewLine, (response.ErrorMessage != null ? "ErrorMessage:" + response.ErrorMessage : ""), (response.ErrorException != null ? "ErrorException.Message: " + response.ErrorException.Message : "")));

                }

                //***************************
                // Consulta Autorizacion
                //***************************
                // 1. LLAMAR A SRI Y CONSEGUIR EL XML DE RESPUESTA
                AutorizacionComprobante(claveAccessoXmlEntrada);
                foreach (mensajeSRI mensaje in mensajesAutorizacion)
                {
                    mensajes.Add(mensaje);
                }

                log += Environment.NewLine;
                log += "-------------------------------------" + Environment.NewLine;
                log += "(*) Respuesta de emision..." + Environment.NewLine;

                // Each message becomes one line. When both reception and authorization gave OK, a
                // message with tipo T, identificador I, mensaje M and informacionAdicional X gives
                // "T-I-M-X \r\n". Otherwise it gives "I-M-X \r\n".
                foreach (mensajeSRI mensaje in mensajes)
                {
                    if (estadoAutorizacion2 == OK && codeAutorizacion == OK)
                    {
                        messageComplete += mensaje.tipo + "-" + mensaje.identificador + "-" + mensaje.mensaje + "-" + mensaje.informacionAdicional + " \r\n";
                    }
                    else
                    {
                        messageComplete += mensaje.identificador + "-" + mensaje.mensaje + "-" + mensaje.informacionAdicional + " \r\n";
                    }
                }
                // Escribir XML si fué autorizado en el SRI
                if (codeAutorizacion == OK)
                {
                    string rutaXML = ConfigurationManager.AppSettings["ruta_xml"];
                    string doc = TipoDocumento(claveAcceso);
                    string archivo = claveAcceso + "." + doc + ".xml";
                    Helper_FacturadorUniversal.Escribir_archivoUTF(rutaXML, archivo, _Request.Xml_peticion);
                    //Guardo el Firmado
                    archivo = archivo.Replace(".xml", ".Firmado.xml");
                    Helper_FacturadorUniversal.Escribir_archivoUTF(rutaXML, archivo, xmlFirmado);
                }



                #region Respuesta final
                // Each value prefers the authorization result and falls back to the reception one
                // when it is empty. The description is just AUTORIZADO when authorized; otherwise
                // it is the state, a newline, then the message lines.
                xmlResponse = ResponseXml.GetXmlResponseEmision(string.IsNullOrEmpty(estadoAutorizacion) ? autorizado : estadoAutorizacion, string.IsNullOrEmpty(codeAutorizacion) ? estadoAutorizacion2 : codeAutorizacion, claveAcceso, string.IsNullOrEmpty(descripcionAutorizacion) ? (estado == AUTORIZADO ? AUTORIZADO : (estado + Environment.NewLine + messageComplete)) : (descripcionAutorizacion == AUTORIZADO ? AUTORIZADO : (descripcionAutorizacion + Environment.NewLine + messageComplete)), _Request.Xml_peticion, "", messageComplete, "", "", "", "", null, null, fechaAutorizacion);
                xmlResponse = XsltTransformation.TransformarXML(xmlResponse, _Request.Facturador, string.Empty, TipoXsltTransformation.Responses);
                #endregion Respuesta final

                log += "Respuesta: " + xmlResponse + Environment.NewLine;
                // The log is written only after the response is built, so the final response is
                // part of it.
                Log.CreateLog(RutaLog, log, false, "", true, "log");
                return xmlResponse;
            }
            catch (Exception ex)
            {
                log += Environment.NewLine;
                log += "-------------------------------------" + Environment.NewLine;
                log += "(*) Excepcion en metodo CargarDocumentoEmision " + Environment.NewLine;
                log += (ex.Message != null) ? "ex.Message:" + ex.Message : "";
                log += (ex.InnerException != null) ? "ex.InnerException.Message: " + ex.InnerException.Message : "";
                Log.CreateLog(RutaLog, log, false, "", true, "log");
                // The log is written before rethrowing. The new ArgumentException carries only the
                // outer and inner messages, joined without a separator, and does not keep the
                // original exception.
                throw new ArgumentException(ex.Message + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }
        }

        /// <summary>
        /// Asks the SRI about the key and stores the outcome in the public static fields. It
        /// returns true whenever the call gets HTTP 200, and throws for any other status.
        /// </summary>
        private static bool AutorizacionComprobante(string claveDeAcceso)
        {
            // Clearing first stops the state and messages of a previous request from appearing in
            // this one.
            mensajesAutorizacion.Clear();
            descripcionAutorizacion = string.Empty;
            estadoAutorizacion = string.Empty;
            codeAutorizacion = string.Empty;
            messageAutorizacion = string.Empty;
            fechaAutorizacion = string.Empty;

            log += Environment.NewLine;
            log += "-------------------------------------" + Environment.NewLine;
            log += "(*) Consultando documento al SRI" + Environment.NewLine;

            XmlDocument xmlResponse = new XmlDocument();

            // Request
            string Request = RequestXml.xmlAutorizacionComprobante(claveDeAcceso);
            log += "Request: " + Request + Environment.NewLine;

            RestSharp.IRestResponse response = Helper_SRI.Send(Request, "", urlAutorizacion);
            log += "Response: " + response.Content + Environment.NewLine;
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                xmlResponse.LoadXml(response.Content);

                XmlNamespaceManager manager = new XmlNamespaceManager(xmlResponse.NameTable);
                manager.AddNamespace("ns2", "http://ec.gob.sri.ws.autorizacion");

                XmlNodeList nodoEstado = xmlResponse.SelectNodes("//ns2:autorizacionComprobanteResponse/RespuestaAutorizacionComprobante/autorizaciones/autorizacion/estado", manager);
                XmlNodeList nodoAutorizacion = xmlResponse.SelectNodes("//ns2:autorizacionComprobanteResponse/RespuestaAutorizacionComprobante/autorizaciones/autorizacion/fechaAutorizacion", manager);

                XmlNodeList mensaje = xmlResponse.SelectNodes("//ns2:autorizacionComprobanteResponse/RespuestaAutorizacionComprobante/autorizaciones/autorizacion/mensajes/mensaje", manager);



                // If there are several autorizacion nodes, the last estado wins. The authorization
                // date is fetched only when the state is AUTORIZADO.
                foreach (XmlNode nodo in nodoEstado)
                {
                    descripcionAutorizacion = nodo.InnerText;
                    estadoAutorizacion = descripcionAutorizacion == AUTORIZADO ? "true" : "false";
                    codeAutorizacion = descripcionAutorizacion == AUTORIZADO ? OK : ERROR;

                    if (codeAutorizacion == OK)
                    {
                        fechaAutorizacion = Helper_SRI.ObtenerFechaAutorizacion(nodoAutorizacion);
                    }
                    
                }

                // This loop runs after the state loop, so codeAutorizacion is already set when
                // deciding whether tipo goes into each message line.
                foreach (XmlNode nodoMensaje in mensaje)
                {
                    XmlSerializer reader = new XmlSerializer(typeof(mensajeSRI));
                    mensajeSRI msj = new mensajeSRI();
                    using (StringReader sr = new StringReader("<mensaje>" + nodoMensaje.InnerXml + "</mensaje>"))
                    {
                        msj = (mensajeSRI)reader.Deserialize(sr);
                        mensajesAutorizacion.Add(msj);
                        if(codeAutorizacion == OK) {
                            messageAutorizacion += msj.tipo + "-" + msj.identificador + "-" + msj.mensaje + "-" + msj.informacionAdicional + " \r\n";
                        } else {
                            messageAutorizacion += msj.identificador + "-" + msj.mensaje + "-" + msj.informacionAdicional + " \r\n";
                        }
                    }
                }

                // No estado node at all means the key was not found. The result becomes ERROR, and
                // the description names the key.
                if (string.IsNullOrEmpty(codeAutorizacion))
                {
                    descripcionAutorizacion = "NO ENCONTRADO. Clave de acceso: " + claveDeAcceso;
                    estadoAutorizacion = "false";
                    codeAutorizacion = ERROR;
                    fechaAutorizacion = "";
                }
                return true;
            }
            else
            {
                log += "Error en el llamado del servicio del SRI:";
                log += (response.ErrorMessage != null) ? "ErrorMessage:" + response.ErrorMessage : "";
                log += (response.ErrorException != null) ? "ErrorException.Message: " + response.ErrorException.Message : "";
                throw new Exception(string.Format("Error en el llamado del servicio del SRI. Reintentar la peticion.{0}{1}{0}{2}", Environment.NewLine, (response.ErrorMessage != null ? "ErrorMessage:" + response.ErrorMessage : ""), (response.ErrorException != null ? "ErrorException.Message: " + response.ErrorException.Message : "")));
            }
        }

        /// <summary>
        /// Runs a status query by IdComprobante. When the document is authorized, it asks
        /// Helper_SRI.TipoRecepcion for the stored files and returns their paths in the response.
        /// </summary>
        public static string EstadoDocumento(SoapRequest _Request)
        {
            string facturador = _Request.Facturador;
            string xmlResponse;
            string archivoAutorizado = "";
            string archivoFirmado = "";
            List<string> lc_Archivos = new List<string>();
           
            try
            {
                log += "(*) Iniciando consulta de estado documento XML..." + Environment.NewLine;
                log += "XML Peticion: " + _Request.Xml_peticion + Environment.NewLine;
                log += "XML ParametrosAdicionales: " + OcultarPassword(_Request.Xml_parametros_adicionales) + Environment.NewLine;
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(_Request.Xml_peticion);

                // A missing IdComprobante becomes "0", and that value is still sent to the
                // service.
                string IdComprobante = _Request.ObtenerDatoXmlPeticion("Requerimiento/IdComprobante", "0");

                // Consulta Autorizacion
                AutorizacionComprobante(IdComprobante);

                log += Environment.NewLine;
                log += "-------------------------------------" + Environment.NewLine;
                log += "(*) Respuesta de consulta..." + Environment.NewLine;

                if (codeAutorizacion == OK)
                {
                    string xmlAutorizado = string.Format("<fechaAutorizacion>{0}</fechaAutorizacion>", fechaAutorizacion);
                    // A non-empty TipoRecepcion in the request wins. An empty one falls back to
                    // the tipo_recepcion setting.
                    string tipoDocumento = _Request.ObtenerDatoXmlPeticion("Requerimiento/TipoRecepcion") != "" ? _Request.ObtenerDatoXmlPeticion("Requerimiento/TipoRecepcion") : ConfigurationManager.AppSettings["tipo_recepcion"];
                    string email = _Request.ObtenerDatoXmlPeticion("Requerimiento/Email");
                    
                    // lc_Archivos stays empty unless the document is authorized, so in that case
                    // both file paths are empty in the response.
                    Helper_SRI.TipoRecepcion(tipoDocumento, IdComprobante, email, out lc_Archivos, xmlAutorizado, facturador);
                }

                foreach (string archivo in lc_Archivos)
                {
                    // Entries are pipe-separated and need at least three fields, because the third
                    // field decides the role. For example, "a|b|Firmado" sets archivoFirmado to
                    // "a", and any other third field sets archivoAutorizado. Later entries
                    // overwrite earlier ones.
                    string[] s_archivo = archivo.Split('|');
                    if (s_archivo[2] != "Firmado")
                    {
                        archivoAutorizado = s_archivo[0];
                    }
                    else
                    {
                        archivoFirmado = s_archivo[0];
                    }
                }

                #region Respuesta final
                // Unlike emission, every value here comes from the authorization query alone, with
                // no reception fallback.
                xmlResponse = ResponseXml.GetXmlResponseEmision(estadoAutorizacion, codeAutorizacion
                    , IdComprobante, descripcionAutorizacion == AUTORIZADO ? AUTORIZADO : descripcionAutorizacion + Environment.NewLine + messageAutorizacion
                    , _Request.Xml_peticion, "", "", "", "", "", "", archivoAutorizado, archivoFirmado, fechaAutorizacion);


                xmlResponse = XsltTransformation.TransformarXML(xmlResponse, _Request.Facturador, string.Empty, TipoXsltTransformation.Responses);
                #endregion Respuesta final

                log += "Respuesta: " + xmlResponse + Environment.NewLine;
                Log.CreateLog(RutaLog, log, false, "", true, "log");
                return xmlResponse;
            }
            catch (Exception ex)
            {
                log += Environment.NewLine;
                log += "-------------------------------------" + Environment.NewLine;
                log += "(*) Excepcion en metodo EstadoDocumento " + Environment.NewLine;
                log += (ex.Message != null) ? "ex.Message:" + ex.Message : "";
                log += (ex.InnerException != null) ? "ex.InnerException.Message: " + ex.InnerException.Message : "";
                Log.CreateLog(RutaLog, log, false, "", true, "log");
                throw new ArgumentException(ex.Message + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }
        }

        /// <summary>
        /// Resends the document email using the file paths given in the request.
        /// </summary>
        public static string ReenvioCorreoSRI(SoapRequest _Request)
        {
            string estadoDocumento = "false";
            string codeDocumento = ERROR;
            string mensajeResultado = "Reenvío exitoso";
            string xmlResponse = "";
            XmlDocument xml = new XmlDocument();

            xml.LoadXml(_Request.Xml_peticion);
            Log.CreateLog(_Request.Xml_peticion, false, "", true, "log");

            // IdComprobante defaults to "0" and TipoRecepcion to the tipo_recepcion setting.
            // Email, however, is required: without it SelectSingleNode returns null and reading
            // InnerText throws.
            string IdComprobante = xml.SelectSingleNode("Requerimiento/IdComprobante") != null ? xml.SelectSingleNode("Requerimiento/IdComprobante").InnerText.Trim() : "0";
            string tipoAutorizacion = xml.SelectSingleNode("Requerimiento/TipoRecepcion") != null ? xml.SelectSingleNode("Requerimiento/TipoRecepcion").InnerText : ConfigurationManager.AppSettings["tipo_recepcion"];
            string email = xml.SelectSingleNode("Requerimiento/Email").InnerText;

            string pathXmlAutorizado = xml.SelectSingleNode("Requerimiento/archivo_Autorizacion") != null ? xml.SelectSingleNode("Requerimiento/archivo_Autorizacion").InnerText: "";
            string pathXml = xml.SelectSingleNode("Requerimiento/archivo_Firmado") != null ? xml.SelectSingleNode("Requerimiento/archivo_Firmado").InnerText : "";

            // If either file path is missing, the request is handled as a status query instead,
            // and that response is returned.
            if (pathXmlAutorizado == "" || pathXml == "") {
                // Buscar los archivos en la API
                xmlResponse = EstadoDocumento(_Request);
                return xmlResponse;
            }


            // The code and state come back from Helper_SRI.ReenvioCorreo. The message text stays
            // as set at the top of the method.
            Helper_SRI.ReenvioCorreo(tipoAutorizacion, IdComprobante, email, pathXmlAutorizado, pathXml, _Request.Proceso, _Request.Facturador, out codeDocumento, out estadoDocumento);

            xmlResponse = ResponseXml.GetXmlResponseEmision(estadoDocumento, codeDocumento, IdComprobante, mensajeResultado, "", "", "", "", "", "");
            xmlResponse = XsltTransformation.TransformarXML(xmlResponse, _Request.Facturador, string.Empty, TipoXsltTransformation.Responses);
            return xmlResponse;

        }

        /// <summary>
        /// Returns the stored document as base64, together with a filetype descriptor.
        /// </summary>
        public static string DescargarDocumento(SoapRequest _Request)
        {
            string codeDocumento, estadoDocumento, xmlResponse;
            string descripcionDocumento = "DescargarDocumento";
            string base64;
            XmlNode node;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(_Request.Xml_peticion);
            Log.CreateLog(_Request.Xml_peticion, false, "", true, "log");

            node = xml.SelectSingleNode("Requerimiento/IdComprobante");
            string IdComprobante = node?.InnerText.Trim() ?? "";

            node = xml.SelectSingleNode("Requerimiento/TipoRecepcion");
            string tipoAutorizacion = node?.InnerText ?? ConfigurationManager.AppSettings["tipo_recepcion"];

            node = xml.SelectSingleNode("Requerimiento/archivo_Autorizacion");
            string pathXmlAutorizado = node?.InnerText ?? "";

            node = xml.SelectSingleNode("Requerimiento/archivo_Firmado");
            string pathXml = node?.InnerText ?? "";

            // TipoRecepcion "2" gives pdf, and any other value gives zip. Without the node, the
            // tipo_recepcion setting decides.
            string filetype = tipoAutorizacion == "2" ? "pdf" : "zip";
            bool validarFaltantes=false;
            // The checks run in this order, and only the first missing node is reported. For
            // example, a request missing both IdComprobante and archivo_Firmado reports only
            // IdComprobante.
            if (IdComprobante == "")
            {
                validarFaltantes = true;
                descripcionDocumento = "Falta el nodo IdComprobante";
            }
            else if (pathXmlAutorizado == "")
            {
                validarFaltantes = true;
                descripcionDocumento = "Falta el nodo archivo_Autorizacion";
            }
            else if (pathXml == "")
            {
                validarFaltantes = true;
                descripcionDocumento = "Falta el nodo archivo_Firmado";
            }

            if (validarFaltantes)
            {
                // Sino hay datos retornar respuesta de $code = 12
                codeDocumento = "12";
                estadoDocumento = "true";
                // Missing data is answered with code 12 and state "true", without calling the
                // helper. This early response is returned without the XSLT transformation used on
                // the normal path.
                xmlResponse = ResponseXml.GetXmlResponseEmision(estadoDocumento, codeDocumento, IdComprobante, descripcionDocumento, "", "", "", "", "", "", "", pathXmlAutorizado, pathXml);
                return xmlResponse;
            }

            base64 = Helper_SRI.DescargarDocumento(tipoAutorizacion, IdComprobante, pathXmlAutorizado, pathXml, out codeDocumento, out estadoDocumento);

            // filetype: { (pdf | xml | zip) };
            string docParameters = string.Format("{{ \"filetype\": \"{0}\" }}", filetype);

            xmlResponse = ResponseXml.GetXmlResponseEmision(estadoDocumento, codeDocumento, IdComprobante, descripcionDocumento, "", base64, docParameters, "", "", "", "", pathXmlAutorizado, pathXml);
            xmlResponse = XsltTransformation.TransformarXML(xmlResponse, _Request.Facturador, string.Empty, TipoXsltTransformation.Responses);
            return xmlResponse;

        }


        #endregion

    }

    #region Clases auxiliares 
    /// <summary>
    /// The root name mensaje matches the wrapper added before deserializing. The public fields map
    /// to child elements with the same names, and any absent element leaves its field null.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("mensaje")]
    public class mensajeSRI
    {
        public string identificador;
        public string mensaje;
        public string informacionAdicional;
        public string tipo;
    }

    /// <summary>
    /// Builds SOAP 1.1 envelopes by string concatenation. The value is inserted as it is, without
    /// XML escaping.
    /// </summary>
    public class RequestXml
    {
        public static string xmlAutorizacionComprobante(string claveAccesoComprobante)
        {
            return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ec=\"http://ec.gob.sri.ws.autorizacion\"><soapenv:Header/><soapenv:Body><ec:autorizacionComprobante><claveAccesoComprobante>" + claveAccesoComprobante + "</claveAccesoComprobante></ec:autorizacionComprobante></soapenv:Body></soapenv:Envelope>";
        }

        public static string xmlvalidarComprobante(string xmlBase64)
        {
            // The base64 text of the signed document goes inside the xml element of
            // validarComprobante.
            return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ec=\"http://ec.gob.sri.ws.recepcion\"><soapenv:Header/><soapenv:Body><ec:validarComprobante><xml>" + xmlBase64 + "</xml></ec:validarComprobante></soapenv:Body></soapenv:Envelope>";
        }
    }
    #endregion
}
