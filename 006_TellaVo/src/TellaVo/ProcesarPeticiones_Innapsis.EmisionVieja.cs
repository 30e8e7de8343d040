/*
 * Posts an XML emission request to a REST endpoint and turns the JSON reply into an XML string for
 * the caller. Header values come from the shared parametros_adicionales document, the
 * authorization value from GetToken, and the URL from GetUrlCrear as adjusted by
 * ActualizarUrlExpresionReg. After _Request.Xml_peticion is sent with RestSharp, the isSuccess
 * field picks the outcome: an error XML, a success XML, or, for other values, a returned token or
 * a thrown exception. Any exception leaves the method as an ArgumentException carrying the
 * original message and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.IO.Compression;
using RestSharp;
using Newtonsoft.Json.Linq;
using FastReport;
using FastReport.Export;
using FastReport.Export.Pdf;
using System.Security.Cryptography.X509Certificates;
using FastReport.Utils;
using System.Xml.Linq;

namespace TellaVo
{
    public partial class ProcesarPeticiones_Innapsis
    {
        private static string CargarDocumentoEmisionViejo(SoapRequest _Request)
        {
            try
            {
                // Document type, keycontrol and template are optional and become trimmed empty
                // strings when absent. Process, branch, third party and request-id are read
                // directly, so a missing node throws on InnerText and ends up in the catch below.
                string x_ref_documenttype = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype") != null ?
                   parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype").InnerText.Trim() : string.Empty;
                string x_ref_process = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-process").InnerText;
                string x_ref_branch = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-branch").InnerText;
                string x_ref_thirdparty = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-thirdparty").InnerText;
                string request_id = parametros_adicionales.SelectSingleNode("parametros_adicionales/request-id").InnerText;
                string x_keycontrol = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol") != null ?
                    parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol").InnerText.Trim() : string.Empty;
                string x_ref_template = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template") != null ?
                    parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template").InnerText.Trim() : string.Empty;

                if (GuardarLog) { Log.CreateLog(RutaLog, "Obtenemos Token", false, "", true, "log"); }
                string key = GetToken(_Request);
                if (GuardarLog) { Log.CreateLog(RutaLog, "Finalizamos Token", false, "", true, "log"); }

                // The base URL depends on the shared documment_type and is then rewritten using
                // the x-ref-documenttype value.
                string urlCrear = GetUrlCrear(documment_type);
                urlCrear = ActualizarUrlExpresionReg(urlCrear,x_ref_documenttype);

                var client = new RestClient(urlCrear);
                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("X-Who", ocpApimSubscriptionKey);
                request.AddHeader("authorization", key);
                request.AddHeader("content-type", "application/xml");
                request.AddHeader("x-ref-documenttype", x_ref_documenttype);
                request.AddHeader("x-ref-process", x_ref_process);
                request.AddHeader("x-ref-branch", x_ref_branch);
                request.AddHeader("x-ref-thirdparty", x_ref_thirdparty);
                request.AddHeader("request-id", request_id);
                // When the optional nodes were absent, these headers are still added, with empty
                // values.
                request.AddHeader("X-KEYCONTROL", x_keycontrol);
                request.AddHeader("X-REF-TEMPLATE", x_ref_template);
                request.AddParameter("application/xml", _Request.Xml_peticion, ParameterType.RequestBody);
                if (GuardarLog) { Helper_FactureColombia.GuardarLog(RutaLog, request, urlCrear); }
                // RestSharp deserializes the body into response.Data for the default branch, while
                // the raw content is parsed again with JObject. Content that is not a JSON object,
                // such as an empty body, makes JObject.Parse throw.
                IRestResponse<dynamic> response = client.Execute<dynamic>(request);
                string _response = response.Content;

                if (GuardarLog) { Log.CreateLog(RutaLog, "Respuesta en JSon: " + _response, false, "", true, "log"); }
                JObject joResponse = JObject.Parse(_response);

                dynamic _Response = null;
                var dyn_data = response.Data;
                Dictionary<string, dynamic> dict = dyn_data;
                string respuesta_xml = "";
                // A JSON boolean renders as "True" or "False" here. A missing isSuccess field
                // makes the indexer return null, so ToString throws instead of reaching default.
                switch (joResponse["isSuccess"].ToString())
                {
                    case "False":
                        // The root element is named after documment_type. The messages token is
                        // written inside CDATA, so its JSON text, for example an array, is passed
                        // through as it is.
                        respuesta_xml = string.Format(@"<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                            documment_type,
                            joResponse["messages"],
                            joResponse["reasonCode"]);
                        return respuesta_xml;
                    case "True":
                        _Response = joResponse;
                        // Only the two URLs are wrapped in CDATA. The other values are inserted
                        // without XML escaping.
                        respuesta_xml = string.Format(@"<{0}><isSuccess>{1}</isSuccess><requestId>{2}</requestId><UUID>{3}</UUID><LDF>{4}</LDF><URL><![CDATA[{5}]]></URL><URLPDF><![CDATA[{6}]]></URLPDF></{0}>",
                            documment_type,
                            _Response["isSuccess"],
                            _Response["requestId"],
                            _Response["uuid"],
                            _Response["ldf"],
                            _Response["url"],
                            _Response["urlPdf"]);
                        return respuesta_xml;

                    default:
                        // Keys are checked in order: error, then accessToken, then message. With
                        // error holding code 401 and message "Unauthorized", the text becomes
                        // "401-Unauthorized".
                        if (dict.ContainsKey("error"))
                        {
                            var error = dict["error"];
                            Dictionary<string, dynamic> _dict = error;
                            throw new ArgumentException(_dict["code"].ToString() + "-" + _dict["message"].ToString());
                        }
                        else if (dict.ContainsKey("accessToken"))
                        {
                            if (GuardarLog) { Log.CreateLog(RutaLog, "Token obtenido", false, "", true, "log"); }
                            // This returns the value obtained earlier from GetToken, not the
                            // accessToken in this reply.
                            return key;
                        }
                        else if (dict.ContainsKey("message"))
                        {
                            throw new ArgumentException(dict["message"].ToString());
                        }
                        else
                        {
                            var error_fec = "";
                            // With none of the known keys present, the exception has an empty
                            // message, so only the stack trace added in the catch identifies it.
                            throw new ArgumentException(error_fec);
                        }
                }
            }
            catch (Exception EX)
            {
                // Exceptions thrown in the default branch are also caught here, so their message
                // gets the stack trace appended once.
                throw new System.ArgumentException(EX.Message + ", StackTrace: " + EX.StackTrace);
            }
        }
    }
}
