// Stand-in for the Facture Colombia REST API (and, through the class Innapsis, the Innapsis platform built on it), as
// 006_TellaVo (ProcesarPeticiones_FactureColombia, _Version2 downloads, the PLColab SDK stand-in) and 010_PelreNex call it,
// under /facture (appSettings FactureCol_Test / FactureCol_Producccion):
//   POST   /api/auth                      {"u","p","s"|"t"} + header X-Who -> {"accessToken"}; "t" names the tenant, "s" is a
//                                         software key registered for one; bad user/password 401 {"message"}
//   POST   /api/security, DELETE          {"tenantId","token"} (bearer): registers / drops the software key "token" of a tenant
//   POST   /api/emission                  the document as JSON of its XML (root left out) -> {isSuccess, requestId, UUID, LDF, URL, URLPDF}
//   GET    /api/emission, /api/documents  {"items": [...]} the tenant's documents
//   GET    /api/emission/{LDF}/timeline|status   the life-cycle stages [{name, currentStage:{name, metadata if it has any}}]
//   GET    /api/documents/{LDF}/file      {LDF, fileName, content (base64 XML), currentStage}
//   GET    /api/branches, PUT|POST /api/branches/{codigo}   the tenant's branches (upsert)
// Refusals in Facture's shapes: 400 {"maximumSeverityCode":"ERROR","eventItems":[...]}, 401/404 {"statusCode","message"}.
// A document is refused at reception without "documento" or with a folio the tenant already sent; the DIAN validation
// stage fails when the issuer's NIT, the number or a yyyy-MM-dd date is missing; the buyer's stage stays ACKNOWLEDGED.
// Credentials: name=value arguments facture.usuario / facture.clave (default demo / demo123).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Providers
{
    public class FactureColombia : IProveedor
    {
        protected class Documento
        {
            public string Tenant, Ldf, Uuid, RequestId, Folio, Tipo, Xml;
            public List<string> Errores;
            public bool Valido { get { return Errores.Count == 0; } }
        }

        protected readonly string prefijo, nombre;
        private string usuario, clave;
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, string> claves = new Dictionary<string, string>();
        private readonly Dictionary<string, JObject> sucursales = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
        protected readonly List<Documento> documentos = new List<Documento>();

        public FactureColombia() : this("/facture", "facture") { }

        protected FactureColombia(string prefijo, string nombre)
        {
            this.prefijo = prefijo;
            this.nombre = nombre;
        }

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor(nombre + ".usuario", "demo");
            clave = rutas.Valor(nombre + ".clave", "demo123");
            rutas.Agregar("POST", prefijo + "/api/auth", Login);
            rutas.Agregar("*", prefijo + "/api/security", Seguridad);
            rutas.Agregar("*", prefijo + "/api/emission*", Emision);
            rutas.Agregar("GET", prefijo + "/api/documents*", Documentos);
            rutas.Agregar("*", prefijo + "/api/branches*", Sucursales);
        }

        #region Respuestas
        protected static void Json(HttpListenerResponse r, int estado, JToken cuerpo)
        {
            Rutas.Responder(r, estado, "application/json", cuerpo.ToString(Formatting.None));
        }

        protected static JObject Eventos(string codigo, string corto, string detalle)
        {
            return new JObject
            {
                ["maximumSeverityCode"] = "ERROR",
                ["eventItems"] = new JArray(new JObject { ["errorCode"] = codigo, ["shortDescription"] = corto, ["detailDescription"] = detalle })
            };
        }

        protected static JObject Mensaje(int estado, string mensaje)
        {
            return new JObject { ["statusCode"] = estado, ["message"] = mensaje };
        }

        private static JObject Cuerpo(Peticion p)
        {
            try { return JObject.Parse(p.Cuerpo); } catch (JsonException) { return null; }
        }

        /// <summary>The tenant of the request's bearer token; null (and a 401 sent) when it has none.</summary>
        private string Tenant(Peticion p, HttpListenerResponse r)
        {
            string token = (p.Http.Headers["authorization"] ?? "").Replace("Bearer ", "").Trim(), tenant;
            if (tokens.TryGetValue(token, out tenant))
                return tenant;
            Json(r, 401, Mensaje(401, "Token de acceso invalido o vencido"));
            return null;
        }
        #endregion

        #region Seguridad
        private void Login(Peticion p, HttpListenerResponse r)
        {
            JObject cuerpo = Cuerpo(p);
            if (string.IsNullOrEmpty(p.Http.Headers["X-Who"]))
            {
                Json(r, 401, Mensaje(401, "Acceso denegado: falta la clave de suscripcion (X-Who)"));
                return;
            }
            if (cuerpo == null || (string)cuerpo["u"] != usuario || (string)cuerpo["p"] != clave)
            {
                Json(r, 401, Mensaje(401, "Usuario o clave invalidos"));
                return;
            }
            string tenant = (string)cuerpo["t"];
            if (string.IsNullOrEmpty(tenant) && !claves.TryGetValue((string)cuerpo["s"] ?? "", out tenant))
            {
                Json(r, 400, Eventos("AUTH-02", "Software no autorizado", "La clave de software no esta registrada para ningun contrato"));
                return;
            }
            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=');
            tokens[token] = tenant;
            Json(r, 200, new JObject { ["accessToken"] = token, ["tenantId"] = tenant, ["expiresIn"] = 3600 });
        }

        private void Seguridad(Peticion p, HttpListenerResponse r)
        {
            if (Tenant(p, r) == null)
                return;
            JObject cuerpo = Cuerpo(p);
            string tenant = cuerpo == null ? null : (string)cuerpo["tenantId"], token = cuerpo == null ? null : (string)cuerpo["token"];
            if (string.IsNullOrEmpty(tenant) || string.IsNullOrEmpty(token))
                Json(r, 400, Eventos("SEC-01", "Solicitud invalida", "tenantId y token son requeridos"));
            else if (p.Http.HttpMethod == "DELETE" && !claves.Remove(token))
                Json(r, 404, Mensaje(404, "La clave no esta registrada"));
            else
            {
                if (p.Http.HttpMethod != "DELETE")
                    claves[token] = tenant;
                Json(r, 200, new JObject { ["tenantId"] = tenant, ["registered"] = p.Http.HttpMethod != "DELETE" });
            }
        }
        #endregion

        #region Documentos
        private void Emision(Peticion p, HttpListenerResponse r)
        {
            string tenant = Tenant(p, r);
            if (tenant == null)
                return;
            string resto = p.Ruta.Substring((prefijo + "/api/emission").Length).Trim('/');
            if (p.Http.HttpMethod == "POST")
                Emitir(p, r, tenant, resto);
            else if (resto == "")
                Json(r, 200, Lista(tenant));
            else
            {
                Documento d = Buscar(tenant, resto.Split('/')[0]);
                if (d == null)
                    Json(r, 404, Mensaje(404, "Documento no encontrado: " + resto.Split('/')[0]));
                else
                    Json(r, 200, Estado(d));
            }
        }

        /// <summary>Receives a JSON document (the code of the path, if any, is not used here).</summary>
        protected virtual void Emitir(Peticion p, HttpListenerResponse r, string tenant, string codigo)
        {
            Documento d;
            string[] error = Recibir(tenant, Cuerpo(p), p, out d);
            if (error != null)
                Json(r, 400, Eventos(error[0], error[1], error[2]));
            else
                Json(r, 200, new JObject
                {
                    ["isSuccess"] = true, ["requestId"] = d.RequestId, ["UUID"] = d.Uuid, ["LDF"] = d.Ldf,
                    ["URL"] = Url(p, d), ["URLPDF"] = Url(p, d) + "?format=pdf"
                });
        }

        protected string Url(Peticion p, Documento d)
        {
            return "http://" + p.Http.Url.Authority + prefijo + "/api/documents/" + d.Ldf + "/file";
        }

        /// <summary>Stores the document; null, or the refusal as {code, short text, detail}.</summary>
        protected string[] Recibir(string tenant, JObject cuerpo, Peticion p, out Documento d)
        {
            d = null;
            JToken documento = cuerpo == null ? null : cuerpo["documento"];
            if (!(documento is JObject))
                return new[] { "DOC-01", "Documento invalido", "El cuerpo no contiene el nodo documento" };
            Func<string, string> valor = ruta => (string)documento.SelectToken(ruta) ?? "";
            string folio = valor("encabezado.numero_documento['@numeracion_prefijo']") + valor("encabezado.numero_documento['@numeracion_erp']");
            if (folio != "" && documentos.Any(x => x.Tenant == tenant && x.Folio == folio))
                return new[] { "DOC-02", "Documento duplicado", "El folio " + folio + " ya fue recibido" };

            string nit = valor("encabezado.emisor['@numero_identificacion']"), fecha = valor("encabezado.clasificacion['@fecha_documento']");
            DateTime dia;
            var errores = new List<string>();
            if (nit == "") errores.Add("FAD06: El NIT del emisor es requerido");
            if (folio == "") errores.Add("FAD05: El numero del documento es requerido");
            if (!DateTime.TryParseExact(fecha, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dia))
                errores.Add("FAD09: La fecha del documento no es valida");
            // The UUID is a SHA-384 hex digest of the folio, date, issuer NIT and tenant only.
            // This differs from the DIAN CUFE that a real emission returns, which also hashes the
            // issue time, the amounts and taxes, the buyer's identification, the technical key and
            // the environment.
            string cufe;
            using (var sha = SHA384.Create())
                cufe = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(folio + fecha + nit + tenant)).Select(b => b.ToString("x2")));
            d = new Documento
            {
                Tenant = tenant, Folio = folio, Uuid = cufe, Errores = errores, Ldf = "LDF" + (documentos.Count + 1).ToString("D8"),
                RequestId = p.Http.Headers["request-id"] ?? Guid.NewGuid().ToString(), Tipo = p.Http.Headers["x-ref-documenttype"] ?? "",
                Xml = JsonConvert.DeserializeXmlNode(cuerpo.ToString(), "Facture").OuterXml
            };
            documentos.Add(d);
            return null;
        }

        protected Documento Buscar(string tenant, string ldf)
        {
            return documentos.FirstOrDefault(x => x.Tenant == tenant && x.Ldf.Equals(ldf, StringComparison.OrdinalIgnoreCase));
        }

        private JObject Lista(string tenant)
        {
            return new JObject
            {
                ["items"] = new JArray(documentos.Where(x => x.Tenant == tenant).Select(x => new JObject
                {
                    ["LDF"] = x.Ldf, ["UUID"] = x.Uuid, ["folio"] = x.Folio, ["documentType"] = x.Tipo, ["status"] = Validacion(x)
                }))
            };
        }

        private static string Validacion(Documento d)
        {
            return d.Valido ? "VALIDATED" : "REJECTED";
        }

        /// <summary>The state of a document: Facture answers its whole life cycle.</summary>
        protected virtual JToken Estado(Documento d)
        {
            Func<string, string, JObject, JObject> etapa = (paso, actual, datos) =>
                new JObject { ["name"] = paso, ["currentStage"] = datos == null ? new JObject { ["name"] = actual } : new JObject { ["name"] = actual, ["metadata"] = datos } };
            return new JArray(
                etapa("REVOKE", "ISSUED", null),
                etapa("DELIVER", "DELIVERED", null),
                etapa("VALIDATION", "VALIDATED", new JObject { ["IsSucessful"] = d.Valido, ["Comments"] = string.Join("; ", d.Errores) }),
                etapa("ACCEPTANCE", "ACKNOWLEDGED", null));
        }

        private void Documentos(Peticion p, HttpListenerResponse r)
        {
            string tenant = Tenant(p, r);
            if (tenant == null)
                return;
            string[] resto = p.Ruta.Substring((prefijo + "/api/documents").Length).Trim('/').Split('/');
            Documento d = Buscar(tenant, resto[0]);
            if (resto[0] == "")
                Json(r, 200, Lista(tenant));
            else if (d == null || resto.Length != 2 || resto[1] != "file")
                Json(r, 404, Mensaje(404, "Documento no encontrado: " + resto[0]));
            else
                Json(r, 200, new JObject
                {
                    ["LDF"] = d.Ldf, ["fileName"] = d.Folio + ".xml", ["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(d.Xml)),
                    ["currentStage"] = new JObject
                    {
                        ["name"] = Validacion(d),
                        ["metadata"] = new JObject { ["reasonDescription"] = d.Valido ? "Documento validado por la DIAN" : string.Join("; ", d.Errores) }
                    }
                });
        }

        private void Sucursales(Peticion p, HttpListenerResponse r)
        {
            string tenant = Tenant(p, r);
            if (tenant == null)
                return;
            string codigo = p.Ruta.Substring((prefijo + "/api/branches").Length).Trim('/');
            JObject cuerpo = Cuerpo(p);
            if (p.Http.HttpMethod == "GET")
                Json(r, 200, new JObject { ["items"] = new JArray(sucursales.Where(s => s.Key.StartsWith(tenant + "|")).Select(s => s.Value)) });
            else if (codigo == "" || cuerpo == null)
                Json(r, 400, Eventos("SUC-01", "Sucursal invalida", "Se requiere el codigo en la ruta y la sucursal en JSON"));
            else
            {
                cuerpo["codigo"] = codigo;
                cuerpo["actualizado"] = DateTime.UtcNow.ToString("s");
                sucursales[tenant + "|" + codigo] = cuerpo;
                Json(r, 200, cuerpo);
            }
        }
        #endregion
    }
}
