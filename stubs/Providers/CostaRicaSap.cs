// Stand-in for the Costa Rica SAP e-invoicing REST service (FACTCOSTARICA + SAP): token (JSON user and password, answered
// with a quoted bearer token), documentos (an XML list of documents, each with its DocNum, answered per document in
// ArrayOfInfoInsert_Fac) and consulta (a JSON array of DocNum / ID_Factura / Origen_Doc, answered with the electronic
// document id, IdDocElect, the service gave it). Users: costarica.usuario / costarica.password.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace Providers
{
    public class CostaRicaSap : IProveedor
    {
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly Dictionary<string, string> documentos = new Dictionary<string, string>();
        private string usuario, password;

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor("costarica.usuario", "sap");
            password = rutas.Valor("costarica.password", "sap");
            rutas.Agregar("POST", "/costarica-sap/*", Atender);
        }

        private void Atender(Peticion p, HttpListenerResponse r)
        {
            string operacion = p.Ruta.Substring(p.Ruta.LastIndexOf('/') + 1).ToLowerInvariant();
            if (operacion == "token")
            {
                JObject login = JObject.Parse(p.Cuerpo);
                if ((string)login["Username"] != usuario || (string)login["Password"] != password)
                {
                    Rutas.Responder(r, 401, "application/json", "{\"Message\":\"Usuario o clave invalidos\"}");
                    return;
                }
                string token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                Rutas.Responder(r, 200, "application/json", "\"" + token + "\"");
            }
            else if (!tokens.Contains((p.Http.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
                Rutas.Responder(r, 401, "application/json", "{\"Message\":\"Authorization has been denied for this request.\"}");
            else if (operacion == "documentos")
                Rutas.Responder(r, 200, "application/xml", Recibir(p.Cuerpo));
            else if (operacion == "consulta")
                Rutas.Responder(r, 200, "application/json", new JArray(JArray.Parse(p.Cuerpo).Select(Consultar)).ToString());
            else
                Rutas.Responder(r, 404, "text/plain", "No route for " + p.Ruta);
        }

        /// <summary>Each child of the root is a document: numbered (IdDocElect) and stored by its DocNum.</summary>
        private string Recibir(string cuerpo)
        {
            var doc = new XmlDocument();
            string respuesta = "";
            try { doc.LoadXml(cuerpo); }
            catch (XmlException ex) { return Lista(Info("", "XML invalido: " + ex.Message)); }
            foreach (XmlElement documento in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                XmlNode nodo = documento.SelectSingleNode("*[local-name()='DocNum']");
                string docNum = nodo == null ? "" : nodo.InnerText.Trim();
                if (docNum == "")
                    respuesta += Info("", "Documento sin DocNum");
                else if (documentos.ContainsKey(docNum))
                    respuesta += Info(docNum, "El documento " + docNum + " ya fue registrado");
                else
                {
                    documentos[docNum] = "00100001" + "01" + (documentos.Count + 1).ToString("0000000000");
                    respuesta += Info(docNum, "OK");
                }
            }
            return Lista(respuesta == "" ? Info("", "No se recibieron documentos") : respuesta);
        }

        private JObject Consultar(JToken consulta)
        {
            string docNum = (string)consulta["DocNum"] ?? "", id;
            bool existe = documentos.TryGetValue(docNum, out id);
            return new JObject { { "DocNum", docNum }, { "ID_Factura", consulta["ID_Factura"] }, { "Origen_Doc", consulta["Origen_Doc"] },
                                 { "IdDocElect", existe ? id : "" }, { "MSG", existe ? "OK" : "Documento " + docNum + " no encontrado" } };
        }

        private static string Info(string docNum, string estado)
        {
            return "<InfoInsert_Fac><DocNum>" + SecurityElement.Escape(docNum) + "</DocNum><Estado>" + SecurityElement.Escape(estado) + "</Estado></InfoInsert_Fac>";
        }

        private static string Lista(string infos)
        {
            return "<ArrayOfInfoInsert_Fac>" + infos + "</ArrayOfInfoInsert_Fac>";
        }
    }
}
