/*
 * Sends Costa Rica electronic documents to a REST service and queries their status. Each call then
 * turns the outcome into one fixed XML reply. Procesar reads the credentials and environment from
 * the request, gets a bearer token, and then either posts the caller's document XML or posts a
 * JSON query. The thread-static fields carry the appSettings keys, the token, the parser and the
 * reply between these steps. LeerParametros must therefore run before ObtenerToken, and
 * ObtenerToken before the send or query method. Inside the HTTP steps, failures become Error
 * replies; an unknown process name is the one path that throws.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using log4net;
using Newtonsoft.Json;
using RestSharp;

namespace TellaVo._Code.Costa_Rica.SAP
{
    public class FE_CostaRica_SAP
    {
        /// <summary>
        /// Kept per thread and replaced at the start of each call, so a reply never
        /// carries over another call's result.
        /// </summary>
        [ThreadStatic] private static SoapResponse soapResponse = new SoapResponse();
        /// <summary>
        /// Shared parser for the query request and the send reply, replaced at the start of each
        /// Procesar call.
        /// </summary>
        [ThreadStatic] private static XmlDocument xmlDocument = new XmlDocument();

        /// <summary>
        /// Taken from the request's additional parameters by LeerParametros; nothing here checks
        /// them for null or empty.
        /// </summary>
        [ThreadStatic] private static string usuario;
        [ThreadStatic] private static string password;
        [ThreadStatic] private static string ambiente;

        /// <summary>
        /// These hold appSettings key names, not URLs; each method looks up the actual address
        /// through ConfigurationManager.AppSettings when it builds its client.
        /// </summary>
        [ThreadStatic] private static string urlConsulta;
        [ThreadStatic] private static string urlDocumentos;
        [ThreadStatic] private static string urlToken;

        /// <summary>
        /// Holds "Bearer &lt;value&gt;" after a successful login, or the failing status name or
        /// exception message otherwise, which Procesar then puts into its error text.
        /// </summary>
        [ThreadStatic] private static string token;

        /// <summary>
        /// Returns the reply built by whichever step ran last; because LeerParametros always
        /// returns true, the token request is always attempted.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            soapResponse = new SoapResponse();
            xmlDocument = new XmlDocument();
            if (LeerParametros(_Request))
            {
                //Obtenemos el Token Comun para establecer comunicacion
                if (!ObtenerToken(usuario, password))
                {
                    // The password is masked, and the lookup turns the stored key into the token
                    // URL for the message; token here carries the failure detail rather than a
                    // credential.
                    var mensaje = string.Format("Imposible obtener autorizacion para el servicio {0}, usuario: {1}, password: {2}. Error Servicio: {3}", ConfigurationManager.AppSettings[urlToken], usuario, "********", token);
                    soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), mensaje, "", "");
                    return soapResponse;
                }

                // The name is matched after upper-casing and trimming, so " enviar_documento "
                // selects ENVIAR_DOCUMENTO; the status and search names share one query path.
                switch (_Request.Proceso.ToUpper().Trim())
                {
                    case "ENVIAR_DOCUMENTO":
                        EnviarDocumento(_Request.Xml_peticion);
                        break;
                    case "ESTADO_DOCUMENTO":
                    case "BUSCAR_DOCUMENTO":
                        EstadoDocumento(_Request.Xml_peticion);
                        break;
                    default:
                        var mensajeDefault = $"El proceso {_Request.Proceso.ToUpper().Trim()} no se encuentra habilitado para el facturador Costa Rica SAP";
                        throw new Exception(mensajeDefault);
                }
            }

            return soapResponse;
        }

        /// <summary>
        /// Any environment value other than exactly "PRODUCCION" selects the Test keys; for example
        /// "produccion" or a missing value both pick CostaRica_SAP_Token_Test.
        /// </summary>
        private static bool LeerParametros(SoapRequest _Request)
        {
            usuario = _Request.ParametroAdicionalFacturadorElectronico("parametros_adicionales/username");
            password = _Request.ParametroAdicionalFacturadorElectronico("parametros_adicionales/password");
            ambiente = _Request.ParametroAdicionalFacturadorElectronico("parametros_adicionales/environment_url");

            urlToken = ambiente == "PRODUCCION" ? "CostaRica_SAP_Token_Prod" : "CostaRica_SAP_Token_Test";
            urlConsulta = ambiente == "PRODUCCION" ? "CostaRica_SAP_Consulta_Prod" : "CostaRica_SAP_Consulta_Test";
            urlDocumentos = ambiente == "PRODUCCION" ? "CostaRica_SAP_Documentos_Prod" : "CostaRica_SAP_Documentos_Test";

            return true;
        }

        /// <summary>
        /// Builds the query from the request XML, posts it as JSON, and maps the service's MSG and
        /// IdDocElect fields to a reply status.
        /// </summary>
        private static void EstadoDocumento(string xml)
        {
            try
            {
                var datosDoc = new FE_CostaRica_SAP_Consulta();

                RestClient objRestClient = new RestClient(ConfigurationManager.AppSettings[urlConsulta]);
                objRestClient.Encoding = Encoding.UTF8;

                RestRequest objHttpRequest = new RestRequest(Method.POST);
                objHttpRequest.AddHeader("Accept", "application/json");
                objHttpRequest.AddHeader("Content-Type", "application/json");
                objHttpRequest.AddHeader("Authorization", token);

                xmlDocument.LoadXml(xml);

                // A missing node yields an empty string, so the query is still sent with blank
                // fields rather than failing here.
                datosDoc.DocNum = xmlDocument.SelectSingleNode("Consulta/Documento/DocNum") != null ? xmlDocument.SelectSingleNode("Consulta/Documento/DocNum").InnerText.Trim() : "";
                datosDoc.ID_Factura = xmlDocument.SelectSingleNode("Consulta/Documento/ID_Factura") != null ? xmlDocument.SelectSingleNode("Consulta/Documento/ID_Factura").InnerText.Trim() : "";
                datosDoc.Origen_Doc = xmlDocument.SelectSingleNode("Consulta/Documento/Origen_Doc") != null ? xmlDocument.SelectSingleNode("Consulta/Documento/Origen_Doc").InnerText.Trim() : "";


                // The service takes an array, so the single object is wrapped, giving
                // [{"DocNum":...,"ID_Factura":...,"Origen_Doc":...,"IdDocElect":null,"MSG":null}],
                // since the unset reply fields are serialized as nulls.
                string jsonData = "[" + JsonConvert.SerializeObject(datosDoc) + "]";

                objHttpRequest.AddParameter("application/json", jsonData, ParameterType.RequestBody);

                objRestClient.Timeout = 60000;
                objHttpRequest.Timeout = 60000;

                IRestResponse objHttpResponse = objRestClient.Execute(objHttpRequest);

                var response = objHttpResponse.Content;

                if (objHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    var serializer = new DataContractJsonSerializer(typeof(FE_CostaRica_SAP_Consulta));
                    // Removing every '[' and ']' turns a one-element array into a single object
                    // that DataContractJsonSerializer can read; brackets inside string values are
                    // removed as well.
                    var stream1 = new MemoryStream(Encoding.UTF8.GetBytes(response.Replace("[", "").Replace("]", "")));
                    stream1.Position = 0;
                    datosDoc = (FE_CostaRica_SAP_Consulta)serializer.ReadObject(stream1);


                    // MSG "OK" in any case with a non-empty IdDocElect gives Autorizado, and that
                    // id fills the key fields. "OK" with an empty id gives an Error with a fixed
                    // text. Any other MSG becomes the error text. If either field is absent from
                    // the reply, the null causes an exception that the catch turns into an Error.
                    if (datosDoc.MSG.ToUpper().Equals("OK") && !datosDoc.IdDocElect.Equals(""))
                    {
                        soapResponse.Xml = GetXmlResponseEmision(Proceso.Autorizado.ToString(), datosDoc.MSG, datosDoc.IdDocElect, response);
                    }
                    else if (datosDoc.MSG.ToUpper().Equals("OK") && datosDoc.IdDocElect.Equals(""))
                    {
                        soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), "Registro sin Id de Documento Electronico", datosDoc.IdDocElect, response);
                    }
                    else
                    {
                        soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), datosDoc.MSG, datosDoc.IdDocElect, response);
                    }
                }
                else
                {
                    // For a non-200 status the raw body is still kept in respuestaOriginalPT, so
                    // the service's own error text is not lost.
                    soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), objHttpResponse.ErrorMessage, "", response);
                }
            }
            catch (Exception ex)
            {
                // Parse errors in the request XML land here too; only one level of inner exception
                // is unwrapped.
                soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), (ex.InnerException ?? ex).Message, "", "");
            }
        }

        /// <summary>
        /// Posts the caller's XML unchanged and treats an OK Estado in the service's reply as
        /// acceptance.
        /// </summary>
        private static void EnviarDocumento(string xml)
        {
            try
            {
                RestClient objRestClient = new RestClient(ConfigurationManager.AppSettings[urlDocumentos]);
                objRestClient.Encoding = Encoding.UTF8;

                RestRequest objHttpRequest = new RestRequest(Method.POST);
                objHttpRequest.AddHeader("Accept", "application/xml");
                objHttpRequest.AddHeader("Content-Type", "application/xml");
                objHttpRequest.AddHeader("Authorization", token);

                objHttpRequest.AddParameter("application/xml", xml, ParameterType.RequestBody);

                objRestClient.Timeout = 60000;
                objHttpRequest.Timeout = 60000;

                IRestResponse objHttpResponse = objRestClient.Execute(objHttpRequest);

                var response = objHttpResponse.Content;

                if (objHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    xmlDocument.LoadXml(response);


                    // When the node is missing, estado holds an explanation instead, which can
                    // never equal "OK" and so becomes the error message.
                    var estado = xmlDocument.SelectSingleNode("ArrayOfInfoInsert_Fac/InfoInsert_Fac/Estado") != null ? xmlDocument.SelectSingleNode("ArrayOfInfoInsert_Fac/InfoInsert_Fac/Estado").InnerText.Trim() : "Error al leer xml de respuesta (ArrayOfInfoInsert_Fac/InfoInsert_Fac/Estado) nodo no encontrado.";

                    if (estado.ToUpper().Equals("OK"))
                    {
                        // A literal status rather than a Proceso value: the document was accepted
                        // but not yet authorized, so no id is returned.
                        soapResponse.Xml = GetXmlResponseEmision("RecibidoEnProceso", "", "", response);
                    }
                    else
                    {
                        soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), estado, "", response);
                    }
                }
                else
                {
                    soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), objHttpResponse.ErrorMessage, "", response);
                }
            }
            catch (Exception ex)
            {
                soapResponse.Xml = GetXmlResponseEmision(Proceso.Error.ToString(), (ex.InnerException ?? ex).Message, "", "");
            }
        }

        /// <summary>
        /// The parameters shadow the fields of the same name. The token is cleared first so a value
        /// from an earlier call on this thread cannot survive a failed login. The body is
        /// {"Username":...,"Password":...}.
        /// </summary>
        private static bool ObtenerToken(string usuario, string password)
        {
            try
            {
                token = "";

                RestClient objRestClient = new RestClient(ConfigurationManager.AppSettings[urlToken]);
                objRestClient.Encoding = Encoding.UTF8;

                var dataJsonPost = JsonConvert.SerializeObject(new FE_CostaRica_SAP_Login(usuario, password));

                RestRequest objHttpRequest = new RestRequest(Method.POST);
                objHttpRequest.AddHeader("Accept", "application/json");
                objHttpRequest.AddHeader("Content-Type", "application/json");
                objHttpRequest.AddParameter("application/json", dataJsonPost, ParameterType.RequestBody);

                objRestClient.Timeout = 60000;
                objHttpRequest.Timeout = 60000;

                IRestResponse objHttpResponse = objRestClient.Execute(objHttpRequest);

                var response = objHttpResponse.Content;

                if (objHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    // The body is a JSON string literal, so stripping the quotes leaves the raw
                    // value; for example a body of "abc", quotes included, becomes "Bearer abc".
                    token = objHttpResponse.Content.Replace("\"", "");
                    token = "Bearer " + token;

                    return true;
                }
                else
                {
                    // The status name, for example Unauthorized, is kept so Procesar can report
                    // why the login failed.
                    token = objHttpResponse.StatusCode.ToString();

                    return false;
                }

            }
            catch (Exception ex)
            {
                token = (ex.InnerException ?? ex).Message;
                return false;
            }
        }

        /// <summary>
        /// Builds the reply XML with one id repeated in ClaveAcceso, IdComprobanteSAT and
        /// numeroComprobante. Only the message and the raw service reply are wrapped in CDATA;
        /// estado and the id are inserted as they are.
        /// </summary>
        private static string GetXmlResponseEmision(string estado, string mensaje, string documentoElectronico, string jsonResponse)
        {
            var responseOk =
                $"<DtoResponseComprobanteCR>" +
                $"<ExtensionData/>" +
                $"<ClaveAcceso>{documentoElectronico}</ClaveAcceso>" +
                $"<ComprobantesRecibidos/>" +
                $"<EstadoProceso>{estado}</EstadoProceso>" +
                $"<FechaAutorizacion/>" +
                $"<IdComprobanteSAT>{documentoElectronico}</IdComprobanteSAT>" +
                $"<MensajeError><![CDATA[{mensaje}]]></MensajeError>" +
                $"<XmlAutorizado/>" +
                $"<numeroComprobante>{documentoElectronico}</numeroComprobante>" +
                $"<tipoComprobante/>" +
                $"<respuestaOriginalPT><![CDATA[{jsonResponse}]]></respuestaOriginalPT>" +
                $"</DtoResponseComprobanteCR>";

            return responseOk;
        }
    }

    /// <summary>
    /// Login body for ObtenerToken, serialized with Newtonsoft; the contract names match the
    /// property names.
    /// </summary>
    [DataContract]
    public class FE_CostaRica_SAP_Login
    {
        public FE_CostaRica_SAP_Login(string username, string password)
        {
            Username = username;
            Password = password;
        }

        [DataMember(Name = "Username")]
        public string Username { get; set; }
        [DataMember(Name = "Password")]
        public string Password { get; set; }
    }

    /// <summary>
    /// One type serves both directions: the first three fields are sent in the query, and
    /// IdDocElect and MSG are read back from the service's reply.
    /// </summary>
    [DataContract]
    public class FE_CostaRica_SAP_Consulta
    {
        [DataMember(Name = "DocNum")]
        public string DocNum { get; set; }
        [DataMember(Name = "ID_Factura")]
        public string ID_Factura { get; set; }
        [DataMember(Name = "Origen_Doc")]
        public string Origen_Doc { get; set; }

        [DataMember(Name = "IdDocElect")]
        public string IdDocElect { get; set; }
        [DataMember(Name = "MSG")]
        public string MSG { get; set; }
    }
}
