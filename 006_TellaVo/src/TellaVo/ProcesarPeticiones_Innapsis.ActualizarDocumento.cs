/*
 * Sends a document update to a REST service and turns the reply into XML. ActualizarDocumento
 * converts the request XML to JSON, fills the endpoint URL's {field} placeholders from that XML
 * with urlExpRegular, posts the JSON and passes the response to respuestasRest. The class-level
 * documment_type, read in both, picks the conversion and names the root of the returned XML.
 */
using System;
using System.Configuration;
using System.Net;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Text.RegularExpressions;
using TellaVo.Clases;

namespace TellaVo
{
    public partial class ProcesarPeticiones_Innapsis
    {
        /// <summary>
        /// Reads input as consecutive 8-character groups of binary digits, each parsed base 2 into
        /// one byte; characters past the last full group are ignored, e.g. "0100000101" gives one
        /// byte, 65.
        /// </summary>
        private static byte[] convertirToArryByte(string input)
        {
            // Create Byte Array 
            int numOfBytes = input.Length / 8;
            byte[] bytes = new byte[numOfBytes];

            // Convert the binary string to a byte array 
            for (int i = 0; i < numOfBytes; ++i)
            {
                bytes[i] = Convert.ToByte(input.Substring(8 * i, 8), 2);
            }
            return bytes;
        }

        /// <summary>
        /// Returns true once a top-level property named propiedad is found; with an empty propiedad
        /// only the first property is checked, true if its value's text is exactly "True". Any
        /// failure, including a non-JObject argument, returns false.
        /// </summary>
        private static bool contiene_propiedad(Object jsonObject, string propiedad)
        {
            string valor_propiedad = "";
            try
            {
                foreach (var jPropiedad in ((JObject)jsonObject).Properties())
                {
                    if (propiedad.Equals(jPropiedad.Name)) return true;
                    if (propiedad.Equals(""))
                    {
                        valor_propiedad = ((JObject)jsonObject)[jPropiedad.Name].ToString();
                        return valor_propiedad.Equals("True") ? true : false;
                    }
                }
                return false;
            }
            catch (Exception) { return false; }
        }
        private static String ActualizarDocumento(SoapRequest _Request)
        {
            String jsonB64XML = "";
            string contentType = "";
            try
            {
                contentType = "application/json";

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(_Request.Xml_peticion);
                // Only documment_type is upper-cased before comparing with FOLIO; other types use
                // the generic XML-to-JSON conversion.
                if (documment_type.ToUpper().Equals(FOLIO))
                {
                    jsonB64XML = XsltTransformation.TransformarXML_JSON(doc.InnerXml, "Facture", "Folio", TipoXsltTransformation.Requests);
                }
                else
                {
                    jsonB64XML = Clases.JSon.XmlToJSON(doc);
                }
                string AUTHORIZATION = GetToken(_Request);

                string uri = GetUrlActualizar(documment_type);
                // Placeholders are filled from the original request text, not the converted JSON.
                uri = urlExpRegular(uri, _Request.Xml_peticion);
                var client = new RestClient(uri);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", contentType);
                request.AddHeader("authorization", AUTHORIZATION);
                request.AddHeader("X-Who", ocpApimSubscriptionKey);
                request.AddParameter(contentType, jsonB64XML, ParameterType.RequestBody);
                var response = client.Execute(request);

                // Exceptions from respuestasRest, including its throw on status 500, are wrapped
                // again below, so the message gains a second stack trace.
                return respuestasRest(response);
            }
            catch (Exception exp) { throw new ArgumentException(exp.Message + ", StackTrace: " + exp.StackTrace); }
        }

        /// <summary>
        /// Replaces each {name} in Url with the text of the first &lt;name&gt; element in xml. Both
        /// are upper-cased before matching, so tags match case-insensitively but the inserted value
        /// is upper case: "api/{Folio}" with "&lt;folio&gt;ab12&lt;/folio&gt;" gives "api/AB12". A
        /// missing element, or a value spanning lines, leaves an empty string.
        /// </summary>
        private static string urlExpRegular(string Url, string xml)
        {
            try
            {
                string patron = @"{(.*?)}";
                string UrlCampos, argumento, key;
                MatchCollection matches = Regex.Matches(Url, patron);
                foreach (Group capture in matches)
                {
                    key = capture.ToString().Replace("{", "").Replace("}", "");
                    UrlCampos = "{" + key + "}";
                    patron = String.Format("<{0}>(.*?)</{0}>", key);
                    argumento = Regex.Match(xml.ToUpper(), patron.ToUpper()).Groups[1].Value;
                    Url = Url.Replace(UrlCampos, argumento);
                }
                return Url;
            }
            catch (Exception exp) { throw new ArgumentException(exp.Message + ", StackTrace: " + exp.StackTrace); }
        }
        /// <summary>
        /// Substitutes the appSettings value keyed by code for every "{code}"; an absent key gives
        /// null, and String.Replace then removes the placeholder.
        /// </summary>
        private static String ActualizarUrlExpresionReg(String Url, string code)
        {
            try
            {
                code = ConfigurationManager.AppSettings[code];
                Url = Url.Replace("{code}", code);
                return Url;
            }
            catch (Exception exp) { throw new ArgumentException(exp.Message + ", StackTrace: " + exp.StackTrace); }
        }

        /// <summary>
        /// Content counts as JSON when it contains '{' anywhere, checked before '&lt;' for XML.
        /// Status 500 always ends in an exception, rewrapped by the catch below, whose message is
        /// the converted JSON, a status element, or empty for an XML body.
        /// </summary>
        private static string respuestasRest(IRestResponse response)
        {
            string XmlReturn = "";
            try
            {
                string contentText = response.Content;
                if (response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    if (contentText.Contains("{"))
                    {
                        XmlReturn = JsonConvert.DeserializeXmlNode(contentText, documment_type).InnerXml;
                    }
                    else if (!contentText.Contains("<"))
                    {
                        XmlReturn = String.Format("<{0}>{3}{1}{2}</{0}>", documment_type, response.StatusCode, contentText.Equals("") ? "" : " - " + contentText, XmlReturn);

                    }
                    throw new ArgumentException(XmlReturn);
                }

                if (contentText.Contains("{"))
                {
                    // E.g. {"error":"x"} with type Factura gives
                    // "<Factura><IsSuccess>false</IsSuccess><error>x</error></Factura>".
                    if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                    {
                        XmlReturn = "<IsSuccess>false</IsSuccess>";
                        contentText = JsonConvert.DeserializeXmlNode(contentText, "").InnerXml;
                        contentText = contentText.Replace("<>", "").Replace("</>", "");//Corregir tag vacío
                        XmlReturn = String.Format("<{0}>{1}{2}</{0}>", documment_type, XmlReturn, contentText);
                    }
                    else
                    {
                        XmlReturn = JsonConvert.DeserializeXmlNode(contentText, documment_type).InnerXml;
                    }
                }
                else if (contentText.Contains("<"))
                {
                    // XML bodies are returned unchanged, whatever the status.
                    XmlReturn = contentText;
                }
                else
                {
                    // E.g. NotFound with body "no existe" gives "<Factura>NotFound - no
                    // existe</Factura>"; an empty body gives "<Factura>NotFound</Factura>".
                    XmlReturn = String.Format("<{0}>{3}{1}{2}</{0}>", documment_type, response.StatusCode, contentText.Equals("") ? "" : " - " + contentText, XmlReturn);
                }
                return XmlReturn;
            }
            catch (Exception exp)  { throw new ArgumentException(exp.Message + ", StackTrace: " + exp.StackTrace); }
        }
    }
}
