// Stand-in for PLColab.Client.Api.Public.IssueModule of the Facture Colombia SDK. Insert does over HTTP what the
// provider's REST path does: it logs in at <base>+FactureColAuth ({"u","p","s"}, header X-Who) and posts the
// document, as JSON of its XML, to <base>+FactureColEmision_Crear with the bearer token; <base> is the appSettings
// FactureCol_Test or FactureCol_Producccion (PLColabClientConfig.Environment.IsBeta). The request's codes go in the
// headers x-ref-documenttype, x-ref-process, x-ref-branch, x-keycontrol, x-ref-template, x-ref-format and
// x-run-sync-all-steps; attachments ("attachments": [{fileName, content}]) and an own PDF ("graphicRepresentation":
// {folio, content, cufeX, cufeY, qrX, qrY}) are added to the JSON body.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PLColab.Client.Core;
using PLColab.Client.Core.Model.Requests;
using PLColab.Client.Core.Model.Responses;

namespace PLColab.Client.Api.Public
{
    public class IssueModule
    {
        public string Auth_UserName { get; set; }
        public string Auth_Password { get; set; }
        public string Auth_Who { get; set; }
        public string Auth_TenantId { get; set; }
        public string Auth_AuthorizedSoftwareToken { get; set; }
        /// <summary>Escribe en Trace cada llamada y su respuesta.</summary>
        public bool DebugMode { get; set; }
        /// <summary>Revisa la solicitud antes de enviarla y devuelve sus errores como eventos.</summary>
        public bool PerformErrorChecking { get; set; }

        /// <summary>Emite el documento; null si Facture no responde.</summary>
        public IssueResponse Insert(IssueRequest request)
        {
            if (PerformErrorChecking)
            {
                string error = string.IsNullOrEmpty(request.Xml) ? "El documento esta vacio" :
                               string.IsNullOrEmpty(request.ProcessCode) ? "x-ref-process es requerido" :
                               string.IsNullOrEmpty(request.BranchCode) ? "x-ref-branch es requerido" : null;
                if (error != null)
                    return Fallo(new JObject { ["message"] = error }, HttpStatusCode.BadRequest);
            }
            string baseUrl = ConfigurationManager.AppSettings[PLColabClientConfig.Environment.IsBeta ? "FactureCol_Test" : "FactureCol_Producccion"];
            try
            {
                JObject login = new JObject { ["u"] = Auth_UserName, ["p"] = Auth_Password, ["s"] = Auth_AuthorizedSoftwareToken ?? string.Empty };
                if (!string.IsNullOrEmpty(Auth_TenantId))
                    login["t"] = Auth_TenantId;
                HttpStatusCode estado;
                JObject token = Enviar(baseUrl + ConfigurationManager.AppSettings["FactureColAuth"], login, null, out estado);
                if (estado != HttpStatusCode.OK || token["accessToken"] == null)
                    return Fallo(token, estado);

                XmlDocument documento = new XmlDocument();
                documento.LoadXml(request.Xml);
                JObject cuerpo = JObject.Parse(JsonConvert.SerializeXmlNode(documento.DocumentElement, Newtonsoft.Json.Formatting.None, true));
                if (request.Attachments.Count > 0)
                {
                    JArray adjuntos = new JArray();
                    foreach (KeyValuePair<string, byte[]> adjunto in request.Attachments)
                        adjuntos.Add(new JObject { ["fileName"] = adjunto.Key, ["content"] = Convert.ToBase64String(adjunto.Value) });
                    cuerpo["attachments"] = adjuntos;
                }
                if (request.GraphicRepresentation != null)
                    cuerpo["graphicRepresentation"] = new JObject
                    {
                        ["folio"] = request.GraphicRepresentationFolio, ["content"] = Convert.ToBase64String(request.GraphicRepresentation),
                        ["cufeX"] = request.CUFE_PositionX, ["cufeY"] = request.CUFE_PositionY, ["qrX"] = request.QR_PositionX, ["qrY"] = request.QR_PositionY
                    };

                Dictionary<string, string> cabeceras = new Dictionary<string, string>
                {
                    ["authorization"] = "Bearer " + token["accessToken"],
                    ["x-ref-documenttype"] = request.DocumentTypeCode,
                    ["x-ref-process"] = request.ProcessCode,
                    ["x-ref-branch"] = request.BranchCode,
                    ["x-keycontrol"] = request.FolioKeyControl,
                    ["x-ref-template"] = request.GraphicRepresentationTemplateName,
                    ["x-ref-format"] = request.FormatType.ToString(),
                    ["x-run-sync-all-steps"] = request.RunSyncAllSteps ? "1" : "0"
                };
                string url = baseUrl + ConfigurationManager.AppSettings["FactureColEmision_Crear"];
                // Los {nodo} de la ruta toman el valor del nodo del documento, como en la ruta REST.
                foreach (Match nodo in Regex.Matches(url, "{(.*?)}"))
                    url = url.Replace(nodo.Value, Regex.Match(request.Xml.ToUpper(), string.Format("<{0}>(.*?)</{0}>", nodo.Groups[1].Value.ToUpper())).Groups[1].Value);

                JObject respuesta = Enviar(url, cuerpo, cabeceras, out estado);
                if (estado != HttpStatusCode.OK)
                    return Fallo(respuesta, estado);
                return new IssueResponse
                {
                    IsSuccess = respuesta["isSuccess"] == null || (bool)respuesta["isSuccess"],
                    RequestId = (string)respuesta["requestId"],
                    UUID = (string)respuesta["UUID"],
                    LDF = (string)respuesta["LDF"],
                    URL = (string)respuesta["URL"],
                    UrlPdf = (string)(respuesta["URLPDF"] ?? respuesta["urlPdf"])
                };
            }
            catch (WebException ex)
            {
                if (DebugMode)
                    Trace.WriteLine("IssueModule: " + ex.Message);
                return null;
            }
        }

        private JObject Enviar(string url, JObject cuerpo, Dictionary<string, string> cabeceras, out HttpStatusCode estado)
        {
            HttpWebRequest peticion = (HttpWebRequest)WebRequest.Create(url);
            peticion.Method = "POST";
            peticion.ContentType = "application/json";
            peticion.Headers["X-Who"] = Auth_Who ?? string.Empty;
            if (cabeceras != null)
                foreach (KeyValuePair<string, string> cabecera in cabeceras)
                    peticion.Headers[cabecera.Key] = cabecera.Value ?? string.Empty;
            byte[] datos = Encoding.UTF8.GetBytes(cuerpo.ToString(Newtonsoft.Json.Formatting.None));
            using (Stream flujo = peticion.GetRequestStream())
                flujo.Write(datos, 0, datos.Length);

            HttpWebResponse respuesta;
            try
            {
                respuesta = (HttpWebResponse)peticion.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                respuesta = (HttpWebResponse)ex.Response;
            }
            using (respuesta)
            using (StreamReader lector = new StreamReader(respuesta.GetResponseStream(), Encoding.UTF8))
            {
                estado = respuesta.StatusCode;
                string texto = lector.ReadToEnd();
                if (DebugMode)
                    Trace.WriteLine(string.Format("IssueModule: POST {0} -> {1} {2}", url, (int)estado, texto));
                return texto.TrimStart().StartsWith("{") ? JObject.Parse(texto) : new JObject { ["message"] = texto };
            }
        }

        // Respuesta de error de Facture: eventItems, error {code, message} o message.
        private static IssueResponse Fallo(JObject respuesta, HttpStatusCode estado)
        {
            List<EventItem> eventos = new List<EventItem>();
            if (respuesta["eventItems"] is JArray items)
            {
                foreach (JToken item in items)
                    eventos.Add(new EventItem { ErrorCode = (string)item["errorCode"], ShortDescription = (string)item["shortDescription"], DetailDescription = (string)item["detailDescription"] });
            }
            else if (respuesta["error"] is JObject error)
                eventos.Add(new EventItem { ErrorCode = (string)error["code"], ShortDescription = (string)error["message"] });
            else
                eventos.Add(new EventItem { ErrorCode = ((int)estado).ToString(), ShortDescription = (string)respuesta["message"] ?? estado.ToString() });
            return new IssueResponse { IsSuccess = false, EventItems = eventos };
        }
    }
}
