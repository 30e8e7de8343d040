// Stand-in for the Innapsis e-invoicing API (006_TellaVo ProcesarPeticiones_Innapsis), which is the Facture Colombia API
// (FactureColombia.cs) under /innapsis (appSettings Innapsis_Test / Innapsis_Producccion), with its own credentials
// (innapsis.usuario / innapsis.clave, default demo / demo123) and store, and these differences:
//   POST /api/emission/XML3    the document's XML (format 3.0) -> {isSuccess, requestId, UUID, LDF, URL, UrlPdf};
//                              refusal 400 {"maximumSeverityCode","eventItems"}
//   POST /api/emission/{code}  any other code: the XML of the older format -> {isSuccess, requestId, uuid, ldf, url, urlPdf};
//                              refusal 200 {"isSuccess": false, "messages", "reasonCode"}
//   POST /api/emission/        (no code) a JSON document, as Facture
//   GET  /api/emission/{LDF}/validation|status   the DIAN validation stage only: {name, currentStage:{name, metadata}}
using System.Net;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Providers
{
    public class Innapsis : FactureColombia
    {
        public Innapsis() : base("/innapsis", "innapsis") { }

        protected override void Emitir(Peticion p, HttpListenerResponse r, string tenant, string codigo)
        {
            if (codigo == "")
            {
                base.Emitir(p, r, tenant, codigo);
                return;
            }
            bool version3 = codigo.ToUpper() == "XML3";
            JObject cuerpo = null;
            try
            {
                var xml = new XmlDocument();
                xml.LoadXml(p.Cuerpo);
                cuerpo = JObject.Parse(JsonConvert.SerializeXmlNode(xml.DocumentElement, Newtonsoft.Json.Formatting.None, true));
            }
            catch (XmlException) { }
            Documento d;
            string[] error = Recibir(tenant, cuerpo, p, out d);
            if (error != null && version3)
                Json(r, 400, Eventos(error[0], error[1], error[2]));
            else if (error != null)
                Json(r, 200, new JObject { ["isSuccess"] = false, ["messages"] = error[1] + ": " + error[2], ["reasonCode"] = error[0] });
            else if (version3)
                Json(r, 200, new JObject
                {
                    ["isSuccess"] = true, ["requestId"] = d.RequestId, ["UUID"] = d.Uuid, ["LDF"] = d.Ldf, ["URL"] = Url(p, d), ["UrlPdf"] = Url(p, d) + "?format=pdf"
                });
            else
                Json(r, 200, new JObject
                {
                    ["isSuccess"] = true, ["requestId"] = d.RequestId, ["uuid"] = d.Uuid, ["ldf"] = d.Ldf, ["url"] = Url(p, d), ["urlPdf"] = Url(p, d) + "?format=pdf"
                });
        }

        protected override JToken Estado(Documento d)
        {
            return new JObject
            {
                ["name"] = "VALIDATION",
                ["currentStage"] = new JObject
                {
                    ["name"] = d.Valido ? "VALIDATED" : "REJECTED",
                    ["metadata"] = new JObject
                    {
                        ["IsSucessful"] = d.Valido, ["reasonDescription"] = d.Valido ? "Documento validado por la DIAN" : string.Join("; ", d.Errores)
                    }
                }
            };
        }
    }
}
