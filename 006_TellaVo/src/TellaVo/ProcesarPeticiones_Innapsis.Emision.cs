/*
 * Sends an emission document's XML to a REST endpoint and turns the JSON reply into an XML string
 * for the caller. CargarDocumentoEmision reads header values from the shared
 * parametros_adicionales XML and gets a token and URL from other members of the partial class. It
 * posts _Request.Xml_peticion with those headers and can log both the request and the reply. The
 * HTTP status decides the result: OK gives a success element, 400 and 500 give an error element,
 * and other codes either throw or are handed to respuestasRest.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PLColab.Client;
using log4net;
using RestSharp;
using System.Net;

using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;
using log4net.Util;


namespace TellaVo
{
    public partial class ProcesarPeticiones_Innapsis
    {


        /// <summary>
        /// Returns an XML fragment whose root element is named after documment_type, or a plain
        /// status text, and rethrows any failure as an ArgumentException.
        /// </summary>
        private static string CargarDocumentoEmision(SoapRequest _Request)
        {
            try
            {
                // The document type, key-control and template nodes are optional and become empty
                // strings when absent; the process, branch, third-party and request-id nodes are
                // read without that check, so a missing one throws and ends in the catch block.
                string x_ref_documenttype = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype").InnerText.Trim() : string.Empty;
                string x_ref_process = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-process").InnerText;
                string x_ref_branch = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-branch").InnerText;
                string x_ref_thirdparty = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-thirdparty").InnerText;
                string request_id = parametros_adicionales.SelectSingleNode("parametros_adicionales/request-id").InnerText;
                string x_keycontrol = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol").InnerText.Trim() : string.Empty;
                string x_ref_template = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template") != null ? parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template").InnerText.Trim() : string.Empty;


                string Token = GetToken(_Request);
                // The URL is chosen by documment_type, which is a different value from the
                // x-ref-documenttype header read from the parameters.
                string Url = GetUrlCrear(documment_type);
                // The URL template carries a {code} placeholder that is always filled with XML3
                // here.
                Url = Url.Replace("{code}", "XML3");

                RestClient Cliente = new RestClient(Url);

                RestRequest Parametros = new RestRequest(Method.POST);
                Parametros.AddHeader("cache-control", "no-cache");
                Parametros.AddHeader("X-Who", ocpApimSubscriptionKey);
                Parametros.AddHeader("authorization", Token);
                Parametros.AddHeader("content-type", "application/xml");
                Parametros.AddHeader("x-ref-documenttype", x_ref_documenttype);
                Parametros.AddHeader("x-ref-process", x_ref_process);
                Parametros.AddHeader("x-ref-branch", x_ref_branch);
                Parametros.AddHeader("x-ref-thirdparty", x_ref_thirdparty);
                Parametros.AddHeader("request-id", request_id);
                Parametros.AddHeader("X-KEYCONTROL", x_keycontrol);
                Parametros.AddHeader("X-REF-TEMPLATE", x_ref_template);
                // The request XML is sent unchanged as the body, so the content-type header and
                // this body type must agree.
                Parametros.AddParameter("application/xml", _Request.Xml_peticion, ParameterType.RequestBody);

                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(RutaLog, Parametros, Url);
                }

                IRestResponse<object> response = Cliente.Execute<object>(Parametros);

                var respuesta = response.Content;                

                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, "Respuesta en JSon: " + respuesta, false, "", true, "log");
                }

                // The body is parsed twice: as a JObject for reading values and, through
                // response.Data, as a dictionary for key checks; a body that is not a JSON object
                // makes this parse throw.
                JObject datos = JObject.Parse(respuesta);
                dynamic _detail = null;

                var data = response.Data;

                Dictionary<string, object> dict = (Dictionary<string, object>)data;

                string _respuesta = "";

                switch (response.StatusCode)
                {
                    // For a 500 reply, an error element is built only when maximumSeverityCode is
                    // ERROR (in any case); any other reply falls through to the plain text below.
                    case HttpStatusCode.InternalServerError:
                        if (dict.ContainsKey("maximumSeverityCode"))
                        {
                            string maximumSeverityCode = (string)datos["maximumSeverityCode"];
                            if (maximumSeverityCode.ToUpper() == "ERROR")
                            {
                                JArray eventItems = (JArray)datos["eventItems"];
                                // Only the first event item is reported, so eventItems must hold
                                // at least one entry.
                                JObject eventItem = (JObject)eventItems[0];
                                _detail = eventItem;

                                // The message joins shortDescription and detailDescription, e.g.
                                // "Invalid" and "Date missing" give "Invalid - Date missing",
                                // while an empty detail leaves just "Invalid"; CDATA lets the text
                                // contain markup characters.
                                _respuesta = string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                                            documment_type,
                                            _detail.shortDescription +
                                            (!string.IsNullOrEmpty((string)_detail.detailDescription) ? " - " + (string)_detail.detailDescription : ""),
                                            _detail.errorCode);

                                return _respuesta;
                            }
                        }

                        return "Internal Server Error";

                    // Same handling as the 500 case, except for the fallback text.
                    case HttpStatusCode.BadRequest:

                        if (dict.ContainsKey("maximumSeverityCode"))
                        {
                            string maximumSeverityCode = (string)datos["maximumSeverityCode"];
                            if (maximumSeverityCode.ToUpper() == "ERROR")
                            {
                                JArray eventItems = (JArray)datos["eventItems"];
                                JObject eventItem = (JObject)eventItems[0];
                                _detail = eventItem;

                                _respuesta = string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                                            documment_type,
                                            _detail.shortDescription +
                                            (!string.IsNullOrEmpty((string)_detail.detailDescription) ? " - " + (string)_detail.detailDescription : ""),
                                            _detail.errorCode);

                                return _respuesta;
                            }
                        }

                        return "Bad Request Error";

                    // A 200 reply is copied field by field; missing fields give null tokens, which
                    // string.Format writes as empty text, so the element is always complete.
                    case HttpStatusCode.OK:
                        _detail = datos;
                        var isSuccess = _detail["isSuccess"];
                        var requestId = _detail["requestId"];
                        var uuid = _detail["UUID"];
                        var ldf = _detail["LDF"];
                        var url = _detail["URL"];
                        var urlPdf = _detail["UrlPdf"];

                        // Only URLPDF is wrapped in CDATA, so characters such as & in that value
                        // do not break the XML; the other values are inserted as they are.
                        _respuesta = string.Format("<{0}><isSuccess>{1}</isSuccess><requestId>{2}</requestId><UUID>{3}</UUID><LDF>{4}</LDF><URL>{5}</URL><URLPDF><![CDATA[{6}]]></URLPDF></{0}>",
                                                    documment_type,
                                                    isSuccess,
                                                    requestId,
                                                    uuid,
                                                    ldf,
                                                    url,
                                                    urlPdf);

                        return _respuesta;

                    default:
                        // Other status codes never return an error element: an error object
                        // becomes an exception message in the form code-message.
                        if (dict.ContainsKey("error"))
                        {
                            Dictionary<string, object> dictError = (Dictionary<string, object>)dict["error"];

                            throw new ArgumentException(dictError["code"].ToString() + "-" + dictError["message"].ToString());
                        }
                        else
                        {
                            // A reply carrying accessToken is treated as a valid answer and passed
                            // to respuestasRest instead of raising an error.
                            if (!dict.ContainsKey("accessToken"))
                            {
                                if (dict.ContainsKey("message"))
                                {
                                    throw new ArgumentException(dict["message"].ToString());
                                }
                                else
                                {
                                    // With no error, message or accessToken key, the exception has
                                    // an empty message and only the stack trace added below
                                    // identifies it.
                                    throw new ArgumentException("");
                                }
                            }
                            else
                            {
                                return respuestasRest(response);
                            }
                        }

                }
            }
            catch (Exception ex)
            {
                // Every exception, including the ones thrown above, is wrapped again, so callers
                // get the first message followed by ", StackTrace:" and the trace, and the
                // original exception type is lost.
                throw new ArgumentException(ex.Message + ", StackTrace: " + ex.StackTrace);
            }
        }

    }
}
