/*
 * Converts an XML request into JSON, posts it to a REST endpoint, and turns the JSON reply into an
 * XML-style result string or an exception. The request XML is converted according to the shared
 * documment_type field, which is then overwritten with EMISION, so that value persists for later
 * callers of this class. The token, URL and subscription key come from other members of the
 * partial class. Each HTTP status code picks a result shape, and any exception raised inside the
 * try is rethrown as an ArgumentException.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using System.Diagnostics;
using System.Net.Http;
using log4net;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using PLColab;

namespace TellaVo
{
    public partial class ProcesarPeticiones_Innapsis
    {
        #region Funciones
        /// <summary>
        /// Returns an XML fragment for OK and for ERROR-severity 500 or 400 replies, plain text for
        /// other 500 or 400 replies, and the result of respuestasRest for other codes when an
        /// accessToken key is present.
        /// </summary>
        private static string CargarDocumento(SoapRequest _Request)
        {
            string documment = "";

            string Content_type = "";
            System.Xml.XmlDocument xmlAuxRequest = new System.Xml.XmlDocument();
            // LoadXml runs before the try, so malformed request XML raises its own exception and
            // is not wrapped by the catch at the end.
            xmlAuxRequest.LoadXml(_Request.Xml_peticion);
            Content_type = "application/json";

            try
            {
                //Definimos la codificación de acuerdo al tipo de peticion
                if (documment_type.ToUpper().Equals(FOLIO))
                {
                    // se transforma de una xml a json
                    documment = XsltTransformation.TransformarXML_JSON(xmlAuxRequest.InnerXml, "Facture", "Folio", TipoXsltTransformation.Requests);
                }
                else if (documment_type.ToUpper().Equals(COMPRADOR))
                {
                    // se transforma de una xml a json
                    documment = XsltTransformation.TransformarXML_JSON(xmlAuxRequest.InnerXml, "Facture", "InsertarComprador", TipoXsltTransformation.Requests);
                }
                else
                {
                    // se transforma de una xml a json
                    documment = TellaVo.Clases.JSon.XmlToJSON(xmlAuxRequest);
                }

                //HACE REFERENCIA A EMISION DE DOCUMENTOS
                documment_type = EMISION;
                // The returned value goes into the authorization header exactly as received.
                string Token = GetToken(_Request);

                // documment_type is always EMISION at this point, and urlExpRegular then adapts
                // the URL using the raw request XML.
                string BuildUrl = GetUrlCrear(documment_type);
                BuildUrl = urlExpRegular(BuildUrl, xmlAuxRequest.InnerXml);

                var client = new RestClient(BuildUrl);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", Content_type);
                request.AddHeader("cache-control", "no-cache");

                request.AddHeader("X-Who", ocpApimSubscriptionKey);
                request.AddHeader("authorization", Token);

                // The converted JSON text is sent unchanged as the raw request body.
                request.AddParameter(Content_type, documment, ParameterType.RequestBody);
                IRestResponse<Object> response = client.Execute<Object>(request);

                // The reply is parsed before the status code is checked, so a non-JSON reply fails
                // here even when the call itself returned an error.
                var Respuesta = response.Content;
                // Parse throws when the reply is not a JSON object. The catch below
                // then wraps that failure.
                JObject json = JObject.Parse(Respuesta);

                dynamic jsonResponse = null;
                // The key checks below use this deserialized form, while the values themselves are
                // read from the JObject; both come from the same reply.
                var output = (Dictionary<string, Object>)response.Data;
                string retorno = "";

                switch (response.StatusCode)
                {
                    case System.Net.HttpStatusCode.InternalServerError:
                        if (output.ContainsKey("maximumSeverityCode"))
                        {
                            if (((string)json["maximumSeverityCode"]).ToUpper() == "ERROR")
                            {
                                var eventItems = (JArray)json["eventItems"];
                                // Only the first event item is reported, even if the reply holds
                                // several.
                                jsonResponse = (JObject)eventItems[0];
                                // Placeholder {0} is the element name (EMISION), {1} the message
                                // and {2} the error code. With shortDescription "X", an empty
                                // detailDescription gives the message "X", and a detailDescription
                                // of "Y" gives "X - Y".
                                var error="<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>";
                                retorno = String.Format(error,
                                    documment_type,
                                    jsonResponse.shortDescription + (String.IsNullOrEmpty((string)jsonResponse.detailDescription) ? "" : " - " + (string)jsonResponse.detailDescription),
                                    jsonResponse.errorCode);
                                return retorno;
                            }
                        }

                        // This case returns plain text rather than XML when no ERROR severity is
                        // found.
                        return "Internal Server Error";
                    case System.Net.HttpStatusCode.BadRequest:
                        if (output.ContainsKey("maximumSeverityCode"))
                        {
                            if (((string)json["maximumSeverityCode"]).ToUpper() == "ERROR")
                            {
                                var eventItems = (JArray)json["eventItems"];
                                jsonResponse = (JObject)eventItems[0];
                                var error = "<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>";
                                retorno = String.Format(error,
                                    documment_type,
                                    jsonResponse.shortDescription + (String.IsNullOrEmpty((string)jsonResponse.detailDescription) ? "" : " - " + (string)jsonResponse.detailDescription),
                                    jsonResponse.errorCode);
                                return retorno;
                            }
                        }

                        return "Bad Request Error";
                    case System.Net.HttpStatusCode.OK:
                        // Fields absent from the reply come out empty, because the JObject indexer
                        // yields null and String.Format writes null as an empty string.
                        jsonResponse = json;

                        retorno = String.Format("<{0}><isSuccess>{1}</isSuccess><requestId>{2}</requestId><UUID>{3}</UUID><LDF>{4}</LDF><URL>{5}</URL></{0}>",
                                    documment_type,
                                    jsonResponse["isSuccess"],
                                    jsonResponse["requestId"],
                                    jsonResponse["UUID"],
                                    jsonResponse["LDF"],
                                    jsonResponse["URL"]);

                        return retorno;
                    // An error object becomes an exception with the message "code-message". A
                    // reply with neither error nor accessToken becomes an exception carrying its
                    // message, or an empty message if it has none.
                    default:
                        if (output.ContainsKey("error"))
                        {
                            var outputErorr = output["error"];
                            var outputErrors = (Dictionary<string, Object>)outputErorr;
                            throw new ArgumentException(outputErrors["code"].ToString() + "-" + outputErrors["message"].ToString());
                        }
                        else if (!output.ContainsKey("accessToken"))
                        {
                            if (output.ContainsKey("message"))
                            {
                                throw new ArgumentException(output["message"].ToString());
                            }
                            else
                            {
                                string msg = "";
                                throw new ArgumentException(msg);
                            }
                        }

                        return respuestasRest(response);
                }

            }
            catch (Exception Ex)
            {
                // The ArgumentExceptions thrown above are also caught here, so every failure
                // reaches the caller as an ArgumentException. Its text is the original message
                // plus the stack trace, and the original exception type is lost.
                throw new ArgumentException(Ex.Message + ", StackTrace: " + Ex.StackTrace);
            }
        }
        #endregion
    }
}
