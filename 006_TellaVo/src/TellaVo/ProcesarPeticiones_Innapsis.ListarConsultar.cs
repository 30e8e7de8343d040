/*
 * Queries a REST service for a document list, a file download or a document status, and turns the
 * HTTP reply into a tag-wrapped text fragment. The URL is picked from the request type and the
 * shared documment_type field, then filled in from the SOAP request's XML, and the call carries
 * the token from GetToken. Each HTTP status has its own reply format, with the service's error
 * fields, a reason text or a base64 file. Any exception is logged and returned as its message plus
 * a step marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RestSharp;
using System.Xml;
using log4net;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using System.Web.Services.Protocols;
using System.Net.Security;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;

namespace TellaVo
{
    public partial class ProcesarPeticiones_Innapsis
    {


        /// <summary>
        /// tipo selects the branch: "Listar" and "Descargar" are matched exactly, and every other
        /// value is treated as a status query.
        /// </summary>
        public static string ListarConsultarDocumentos(string tipo, SoapRequest _Request)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Stays "99" on every path except a validated emission, which sets it to "11".
            string result_Code = "99";
            string ok_value = "";
            string traza = "inicio cargar documento";
            try
            {
                // This marker is appended to the exception message in the catch block, so an error
                // reply shows which step it came from.
                traza = "listarConsultarDocumentos";

                string url = "";

                string Token = GetToken(_Request);

                if (tipo.Equals("Listar"))
                {
                    url = GetUrlListar(documment_type);
                }
                else if (tipo.Equals("Descargar"))
                {
                    url = GetUrlDescargar(documment_type);
                }
                else
                {
                    // The setting must exist: if it is missing, Equals on null throws, and the
                    // catch returns its message. For example, tipo "Consultar" with the setting
                    // "1" asks for the document cycle URL.
                    if (System.Configuration.ConfigurationManager.AppSettings["Activar_CicloDocumento"].Equals("1"))
                    {
                        url = GetUrlCicloDocumento(documment_type);
                    }
                    else
                    {
                        url = GetUrlEstadoDocumento(documment_type);
                    }
                }

                // Fills the URL template with values taken from the request XML, so the final
                // address depends on the incoming petition.
                url = urlExpRegular(url, _Request.Xml_peticion);

                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, url, false, tipo + " - Respuesta", true, "log");
                }

                var client = new RestClient(url);
                var request = new RestRequest(Method.GET);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("authorization", Token);
                // The token goes in authorization and the subscription key in X-Who on the same
                // GET request.
                request.AddHeader("X-Who", ocpApimSubscriptionKey);

                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(RutaLog, request, url);
                }

                IRestResponse response = client.Execute(request);

                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, response.Content, false, tipo + " - Respuesta", true, "log");
                }

                string jsonResponse = response.Content;
                dynamic jsonString = null;

                // Sends the same request a second time, only to get a deserialized body that the
                // 400 branch casts to a dictionary.
                object body = client.Execute<object>(request).Data;

                // Parsing happens before the status check, so a reply that is not a JSON object
                // throws here and ends in the catch.
                JObject json = JObject.Parse(jsonResponse);

                Dictionary<string, object> d = null;

                string resultado = "";

                switch (response.StatusCode)
                {
                    //error interno del servidor    
                    case HttpStatusCode.InternalServerError:
                        jsonString = json;
                        // Joins shortDescription and detailDescription with " - " only when the
                        // detail is non-empty, and adds errorCode.
                        resultado = string.Format("<result_code>99</result_code><result_message><{0}><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}></result_message>",
                           documment_type, jsonString.shortDescription + (!string.IsNullOrEmpty((string)jsonString.detailDescription) ? (" - " + jsonString.detailDescription) : ""), jsonString.errorCode);


                        return resultado;

                    //SI EL RESPONSE ES 400

                    case HttpStatusCode.BadRequest:
                        // Data has the Data if it was deserialized

                        d = (Dictionary<string, object>)body;
                        // A 400 reply without maximumSeverityCode, or with a severity other than
                        // ERROR, falls through to the plain "Bad Request Error" text.
                        if (d.ContainsKey("maximumSeverityCode"))
                        {
                            json = JObject.Parse(jsonResponse);
                            var status = (string)json["maximumSeverityCode"];

                            if (status.ToUpper() == "ERROR")
                            {
                                // Only the first item in eventItems is reported, and an empty
                                // array throws here.
                                var datos = (JArray)json["eventItems"];
                                var eventype = (JObject)datos[0];
                                jsonString = eventype;

                                resultado = string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>",
                           documment_type, jsonString.shortDescription + (!string.IsNullOrEmpty(jsonString.detailDescription) ? (" - " + jsonString.detailDescription) : ""), jsonString.errorCode);


                                return resultado;
                            }


                        }

                        return "Bad Request Error";


                    case HttpStatusCode.NotFound:
                        jsonString = JObject.Parse(jsonResponse);
                        // Unlike the 500 branch, the 404 branch reads statusCode and message from
                        // the top level of the reply.
                        resultado = string.Format("<result_code>99</result_code><result_message><{0}><statusCode>{1}</statusCode><message><![CDATA[{2}]]></message></{0}></result_message>",
                            documment_type, jsonString.statusCode, jsonString.message);


                        return resultado;

                    case HttpStatusCode.OK:
                        if (tipo.Equals("Descargar"))
                        {
                            // The download sends the request a third time, and the file bytes are
                            // returned base64-encoded with the JSON part cleared.
                            byte[] DownloadData = client.DownloadData(request);

                            ok_value = Convert.ToBase64String(DownloadData);
                            jsonResponse = "";
                        }


                        //SI TODO SALIO BIEN 
                        //ESTO ES PARA LA CONSULTA DE EMISION :(

                        //VALIDACION DE GENERACION 

                        if (response.Content.Contains(VALIDATED))
                        {
                            // When the reply contains VALIDATED, only an EMISION document gets
                            // code 11 and the reason text, and other types keep the current
                            // ok_value.
                            if (documment_type.Equals(EMISION))
                            {
                                jsonString = json;
                                result_Code = "11";
                                ok_value = jsonString["currentStage"]["metadata"]["reasonDescription"];
                            }
                        }
                        else
                        {


                            jsonString = json;

                            // Reads currentStage.metadata.reasonDescription, so a reply missing
                            // any of these levels fails here.
                            ok_value = jsonString["currentStage"]["metadata"]["reasonDescription"];
                        }



                        //VALIDACION DE ESTADO CORRECTO

                        resultado = string.Format("<result_code>{0}</result_code><result_message><![CDATA[{1}]]></result_message><json_message><![CDATA[{2}]]></json_message>", result_Code, ok_value, jsonResponse);

                        return resultado;

                    default:

                        // Any other status is returned with result_code 99, the status name and
                        // the raw body.
                        resultado = string.Format("<result_code>{0}</result_code><result_message><![CDATA[{1}]]></result_message><json_message><![CDATA[{2}]]></json_message>", result_Code, response.StatusCode + " - " + response.Content, jsonResponse);


                        return resultado;
                }



            }
            catch (Exception ex)
            {
                Log.CreateLog(RutaLog, ex.Message, false, "", true, "log");
                return string.Format(ex.Message + traza);
            }
        }
    }
}
