// Stand-in for the AFIP (Argentina) servers 006_TellaVo calls: WSAA (LoginCms: the login ticket) and the invoicing
// services WSFEv1 (service.asmx), WSMTXCA (MTXCAService), WSCT (CTService) and WSFECRED (FECredService), only the
// operations the project calls, in the SOAP shapes of the project's proxies (006 Wsaa/, ServiceAfip_*).
// WSAA checks the CMS signature of the loginTicketRequest, its times and service, and issues token/sign for the CUIT of
// the signer's certificate (serialNumber "CUIT n") with an expiry; it refuses a second ticket while one is valid. The
// services accept only a valid ticket of their own service and CUIT; they number vouchers one after another per
// CUIT/point of sale/type, give a CAE, store what was sent and answer queries from it.
// Settings: afip.duracion=<seconds a ticket lasts> (43200), afip.obligados=<cuit>:<monto>,... (WSFECRED: receivers
// obliged to take credit invoices, and from which amount).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Providers
{
    /// <summary>
    /// Registrar reads the settings and routes five endpoints. Login fills tickets, and each
    /// service handler first calls ValidarTicket with its own service name and the element that
    /// carries the CUIT. Authorised vouchers go into ultimos and comprobantes under keys from
    /// Clave, which parses the point of sale and the type as integers, so "0001" and "1" give the
    /// same key. WSMTXCA and WSCT share Comprobantes and differ only in the shape of the answer.
    /// Hijo and Elemento search all descendants by local name and ignore namespaces. All state is
    /// static and held in memory.
    /// </summary>
    public class Afip : IProveedor
    {
        private static readonly XNamespace Wsaa = "http://wsaa.view.sua.dvadac.desein.afip.gov";
        private static readonly XNamespace Fe = "http://ar.gov.afip.dif.FEV1/";
        private static readonly XNamespace Mtxca = "http://impl.service.wsmtxca.afip.gov.ar/service/";
        private static readonly XNamespace Ct = "http://ar.gob.afip.wsct/CTService/";
        private static readonly XNamespace Cred = "http://ar.gob.afip.wsfecred/FECredService/";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private sealed class Ticket { public string Sign, Servicio; public long Cuit; public DateTime Vence; }

        private static readonly Dictionary<string, Ticket> tickets = new Dictionary<string, Ticket>();
        // servicio|cuit|ptoVta|tipo -> last number given; servicio|cuit|ptoVta|tipo|nro -> the voucher as sent, and its CAE
        private static readonly Dictionary<string, long> ultimos = new Dictionary<string, long>();
        private static readonly Dictionary<string, Tuple<XElement, string, DateTime>> comprobantes = new Dictionary<string, Tuple<XElement, string, DateTime>>();
        private static int duracion;
        private static Dictionary<long, decimal> obligados;

        public void Registrar(Rutas rutas)
        {
            duracion = int.Parse(rutas.Valor("afip.duracion", "43200"));
            obligados = rutas.Valor("afip.obligados", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .ToDictionary(o => long.Parse(o.Split(':')[0]), o => decimal.Parse(o.Split(':')[1], Inv));
            rutas.Agregar("POST", "/afip/wsaa/LoginCms", Login);
            rutas.Agregar("POST", "/afip/wsfev1/service.asmx", Wsfe);
            rutas.Agregar("POST", "/afip/wsmtxca/MTXCAService", (p, r) => Comprobantes(p, r, "wsmtxca", Mtxca));
            rutas.Agregar("POST", "/afip/wsct/CTService", (p, r) => Comprobantes(p, r, "wsct", Ct));
            rutas.Agregar("POST", "/afip/wsfecred/FECredService", Wsfecred);
        }

        #region WSAA
        private static void Login(Peticion p, HttpListenerResponse r)
        {
            var cms = new SignedCms();
            try
            {
                cms.Decode(Convert.FromBase64String(Hijo(Operacion(p), "in0")));
                // CheckSignature(true) verifies only the signature and builds no certificate
                // chain, so any certificate with "CUIT n" in its subject and current dates is
                // accepted here, unlike AFIP's WSAA, which accepts only certificates issued by
                // AFIP's certification authority.
                cms.CheckSignature(true);
            }
            catch (Exception ex)
            {
                Falla(r, "cms.bad", "CMS no es valido: " + ex.Message);
                return;
            }
            var certificado = cms.SignerInfos[0].Certificate;
            Match cuit = Regex.Match(certificado.Subject, @"CUIT (\d{11})");
            DateTime ahora = DateTime.Now;
            if (!cuit.Success || certificado.NotAfter < ahora || certificado.NotBefore > ahora)
            {
                Falla(r, "cms.cert.untrusted", "Certificado no emitido por AC de confianza, vencido o sin CUIT");
                return;
            }
            XElement pedido;
            try { pedido = XElement.Parse(Encoding.UTF8.GetString(cms.ContentInfo.Content)); }
            catch (Exception) { Falla(r, "xml.bad", "No se ha podido interpretar el XML contra el SCHEMA"); return; }
            string servicio = Hijo(pedido, "service");
            if (DateTime.Parse(Hijo(pedido, "generationTime"), Inv) > ahora.AddMinutes(5) || DateTime.Parse(Hijo(pedido, "expirationTime"), Inv) < ahora)
            {
                Falla(r, "xml.generationTime.invalid", "generationTime o expirationTime fuera de rango");
                return;
            }
            if (!new[] { "wsfe", "wsmtxca", "wsct", "wsfecred" }.Contains(servicio))
            {
                Falla(r, "wsn.unavailable", "El servicio " + servicio + " no se encuentra disponible");
                return;
            }
            long cuitFirmante = long.Parse(cuit.Groups[1].Value);
            if (tickets.Values.Any(t => t.Cuit == cuitFirmante && t.Servicio == servicio && t.Vence > ahora))
            {
                Falla(r, "coe.alreadyAuthenticated", "El CEE ya posee un TA valido para el acceso al WSN solicitado");
                return;
            }
            var ticket = new Ticket { Servicio = servicio, Cuit = cuitFirmante, Vence = ahora.AddSeconds(duracion) };
            string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(new XElement("sso", new XAttribute("id", Guid.NewGuid().ToString("N")),
                new XElement("login", new XAttribute("service", servicio), new XAttribute("uid", certificado.Subject), new XAttribute("exp_time", ticket.Vence.ToString("o"))),
                new XElement("relation", new XAttribute("key", cuitFirmante))).ToString(SaveOptions.DisableFormatting)));
            using (var rng = RandomNumberGenerator.Create())
            {
                byte[] azar = new byte[20];
                rng.GetBytes(azar);
                ticket.Sign = Convert.ToBase64String(new HMACSHA1(azar).ComputeHash(Encoding.UTF8.GetBytes(token)));
            }
            tickets[token] = ticket;
            var respuesta = new XElement("loginTicketResponse", new XAttribute("version", "1.0"),
                new XElement("header", new XElement("source", "CN=wsaa, O=AFIP, C=AR"), new XElement("destination", certificado.Subject),
                    new XElement("uniqueId", (uint)Environment.TickCount), new XElement("generationTime", ahora.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz")),
                    new XElement("expirationTime", ticket.Vence.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz"))),
                new XElement("credentials", new XElement("token", token), new XElement("sign", ticket.Sign)));
            Sobre(r, new XElement(Wsaa + "loginCmsResponse", new XElement(Wsaa + "loginCmsReturn",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + respuesta.ToString(SaveOptions.DisableFormatting))));
        }

        /// <summary>Null when the ticket (token, sign) was issued here for SERVICIO and CUIT and has not expired, else the reason.</summary>
        private static string ValidarTicket(XElement auth, string servicio, string nombreCuit)
        {
            Ticket t;
            if (auth == null || !tickets.TryGetValue(Hijo(auth, "token", "Token") ?? "", out t) || t.Sign != Hijo(auth, "sign", "Sign"))
                return "ValidacionDeToken: No validaron las credenciales (token y sign) del WSAA";
            if (t.Servicio != servicio) return "ValidacionDeToken: el token no fue emitido para el servicio " + servicio;
            if (t.Vence < DateTime.Now) return "ValidacionDeToken: el token ha expirado";
            if (t.Cuit.ToString() != Hijo(auth, nombreCuit)) return "ValidacionDeToken: No aparecio CUIT en lista de relaciones: " + Hijo(auth, nombreCuit);
            return null;
        }
        #endregion

        #region WSFEv1
        private static void Wsfe(Peticion p, HttpListenerResponse r)
        {
            XElement op = Operacion(p);
            string nombre = op.Name.LocalName;
            string error = ValidarTicket(Elemento(op, "Auth"), "wsfe", "Cuit");
            var resultado = new XElement(Fe + (nombre + "Result"));
            string cuit = Hijo(Elemento(op, "Auth"), "Cuit");
            if (error != null)
                resultado.Add(ErroresFe(600, error));
            else if (nombre == "FECAESolicitar")
                resultado = Solicitar(op, cuit, resultado);
            else if (nombre == "FECompUltimoAutorizado")
            {
                long ultimo;
                ultimos.TryGetValue(Clave("wsfe", cuit, Hijo(op, "PtoVta"), Hijo(op, "CbteTipo")), out ultimo);
                resultado.Add(new XElement(Fe + "PtoVta", Hijo(op, "PtoVta")), new XElement(Fe + "CbteTipo", Hijo(op, "CbteTipo")), new XElement(Fe + "CbteNro", ultimo));
            }
            else if (nombre == "FECompConsultar")
            {
                XElement q = Elemento(op, "FeCompConsReq");
                Tuple<XElement, string, DateTime> guardado;
                if (!comprobantes.TryGetValue(Clave("wsfe", cuit, Hijo(q, "PtoVta"), Hijo(q, "CbteTipo")) + "|" + Hijo(q, "CbteNro"), out guardado))
                    resultado.Add(ErroresFe(602, "No existen datos en nuestros registros para los parametros ingresados."));
                else
                    resultado.Add(new XElement(Fe + "ResultGet", guardado.Item1.Elements(),
                        new XElement(Fe + "Resultado", "A"), new XElement(Fe + "CodAutorizacion", guardado.Item2), new XElement(Fe + "EmisionTipo", "CAE"),
                        new XElement(Fe + "FchVto", guardado.Item3.AddDays(10).ToString("yyyyMMdd")), new XElement(Fe + "FchProceso", guardado.Item3.ToString("yyyyMMddHHmmss")),
                        new XElement(Fe + "PtoVta", Hijo(q, "PtoVta")), new XElement(Fe + "CbteTipo", Hijo(q, "CbteTipo"))));
            }
            else if (nombre == "FEParamGetPtosVenta")
            {
                // The points of sale this CUIT has issued from.
                var puntos = ultimos.Keys.Select(k => k.Split('|')).Where(k => k[0] == "wsfe" && k[1] == cuit).Select(k => k[2]).Distinct().OrderBy(n => int.Parse(n));
                // This stub lists only the points of sale that already hold a wsfe voucher, so a
                // CUIT that has issued nothing gets an empty list, unlike AFIP, which returns the
                // points of sale registered for the CUIT whether or not they have been used.
                resultado.Add(new XElement(Fe + "ResultGet", puntos.Select(n => new XElement(Fe + "PtoVenta", new XElement(Fe + "Nro", n),
                    new XElement(Fe + "EmisionTipo", "CAE"), new XElement(Fe + "Bloqueado", "N"), new XElement(Fe + "FchBaja", "NULL")))));
            }
            else
            {
                Falla(r, "soap:Client", "Operacion no atendida: " + nombre);
                return;
            }
            Sobre(r, new XElement(Fe + (nombre + "Response"), resultado));
        }

        /// <summary>FECAESolicitar: each voucher must be the next number and its total the sum of its parts; it gets a CAE.</summary>
        private static XElement Solicitar(XElement op, string cuit, XElement resultado)
        {
            XElement cab = Elemento(op, "FeCabReq");
            string pto = Hijo(cab, "PtoVta"), tipo = Hijo(cab, "CbteTipo");
            var detalles = new XElement(Fe + "FeDetResp");
            bool todos = true, alguno = false;
            DateTime ahora = DateTime.Now;
            foreach (XElement det in op.Descendants(Fe + "FECAEDetRequest"))
            {
                string clave = Clave("wsfe", cuit, pto, tipo);
                long ultimo, desde = long.Parse(Hijo(det, "CbteDesde"));
                ultimos.TryGetValue(clave, out ultimo);
                var obs = new List<XElement>();
                if (desde != ultimo + 1 || long.Parse(Hijo(det, "CbteHasta")) != desde)
                    obs.Add(Obs(10016, "El numero del comprobante no se corresponde con el proximo a autorizar: " + (ultimo + 1)));
                double suma = new[] { "ImpTotConc", "ImpNeto", "ImpOpEx", "ImpTrib", "ImpIVA" }.Sum(c => double.Parse(Hijo(det, c) ?? "0", Inv));
                if (Math.Abs(suma - double.Parse(Hijo(det, "ImpTotal"), Inv)) > 0.005)
                    obs.Add(Obs(10048, "El campo 'Importe Total' ImpTotal, debe ser igual a la suma de ImpTotConc + ImpNeto + ImpOpEx + ImpTrib + ImpIVA."));
                var resp = new XElement(Fe + "FECAEDetResponse", new[] { "Concepto", "DocTipo", "DocNro", "CbteDesde", "CbteHasta", "CbteFch" }.Select(c => new XElement(Fe + c, Hijo(det, c))),
                    new XElement(Fe + "Resultado", obs.Count == 0 ? "A" : "R"));
                if (obs.Count > 0)
                    resp.Add(new XElement(Fe + "Observaciones", obs));
                else
                {
                    string cae = Cae(cuit, pto, tipo, desde);
                    ultimos[clave] = desde;
                    comprobantes[clave + "|" + desde] = Tuple.Create(det, cae, ahora);
                    resp.Add(new XElement(Fe + "CAE", cae), new XElement(Fe + "CAEFchVto", ahora.AddDays(10).ToString("yyyyMMdd")));
                }
                todos &= obs.Count == 0;
                alguno |= obs.Count == 0;
                detalles.Add(resp);
            }
            resultado.Add(new XElement(Fe + "FeCabResp", new XElement(Fe + "Cuit", cuit), new XElement(Fe + "PtoVta", pto), new XElement(Fe + "CbteTipo", tipo),
                new XElement(Fe + "FchProceso", ahora.ToString("yyyyMMddHHmmss")), new XElement(Fe + "CantReg", detalles.Elements().Count()),
                new XElement(Fe + "Resultado", todos ? "A" : alguno ? "P" : "R"), new XElement(Fe + "Reproceso", "N")), detalles);
            return resultado;
        }

        private static XElement Obs(int codigo, string texto) { return new XElement(Fe + "Obs", new XElement(Fe + "Code", codigo), new XElement(Fe + "Msg", texto)); }
        private static XElement ErroresFe(int codigo, string texto) { return new XElement(Fe + "Errors", new XElement(Fe + "Err", new XElement(Fe + "Code", codigo), new XElement(Fe + "Msg", texto))); }
        #endregion

        #region WSMTXCA y WSCT
        /// <summary>autorizarComprobante and its query (consultarComprobante, consultarComprobanteTipoPVentaNro) of WSMTXCA and WSCT.</summary>
        private static void Comprobantes(Peticion p, HttpListenerResponse r, string servicio, XNamespace ns)
        {
            XElement op = Operacion(p);
            string nombre = op.Name.LocalName.Replace("Request", "");
            string cuit = Hijo(Elemento(op, "authRequest"), "cuitRepresentada");
            string error = ValidarTicket(Elemento(op, "authRequest"), servicio, "cuitRepresentada");
            var errores = new List<XElement>();
            XElement respuesta;
            if (nombre == "autorizarComprobante")
            {
                XElement c = op.Elements().First(e => e.Name.LocalName.StartsWith("comprobante"));
                string pto = Hijo(c, "numeroPuntoVenta"), tipo = Hijo(c, "codigoTipoComprobante"), clave = Clave(servicio, cuit, pto, tipo);
                long ultimo, numero = long.Parse(Hijo(c, "numeroComprobante"));
                ultimos.TryGetValue(clave, out ultimo);
                if (error != null) errores.Add(CodigoDescripcion(600, error));
                else if (numero != ultimo + 1) errores.Add(CodigoDescripcion(10016, "El numero del comprobante no se corresponde con el proximo a autorizar: " + (ultimo + 1)));
                XElement datos = null;
                if (errores.Count == 0)
                {
                    DateTime ahora = DateTime.Now;
                    string cae = Cae(cuit, pto, tipo, numero);
                    ultimos[clave] = numero;
                    comprobantes[clave + "|" + numero] = Tuple.Create(c, cae, ahora);
                    datos = new XElement("comprobanteResponse", new XElement("cuit", cuit), new XElement("codigoTipoComprobante", tipo), new XElement("numeroPuntoVenta", pto),
                        new XElement("numeroComprobante", numero), new XElement("fechaEmision", Hijo(c, "fechaEmision") ?? ahora.ToString("yyyy-MM-dd")),
                        new XElement("CAE", cae), new XElement("fechaVencimientoCAE", ahora.AddDays(10).ToString("yyyy-MM-dd")));
                }
                var resultado = new XElement("resultado", errores.Count == 0 ? "A" : "R");
                var arrayErrores = errores.Count == 0 ? null : new XElement("arrayErrores", errores);
                // WSMTXCA answers the members in the message; WSCT inside autorizarComprobanteReturn, resultado last.
                respuesta = servicio == "wsmtxca" ? new XElement(ns + "autorizarComprobanteResponse", resultado, datos, arrayErrores)
                                                  : new XElement(ns + "autorizarComprobanteResponse", new XElement("autorizarComprobanteReturn", datos, arrayErrores, resultado));
            }
            else if (nombre == "consultarComprobante" || nombre == "consultarComprobanteTipoPVentaNro")
            {
                XElement q = Elemento(op, "consultaComprobanteRequest") ?? op;
                Tuple<XElement, string, DateTime> guardado;
                XElement comprobante = null;
                if (error != null) errores.Add(CodigoDescripcion(600, error));
                else if (!comprobantes.TryGetValue(Clave(servicio, cuit, Hijo(q, "numeroPuntoVenta"), Hijo(q, "codigoTipoComprobante")) + "|" + Hijo(q, "numeroComprobante"), out guardado))
                    errores.Add(CodigoDescripcion(602, "No existen datos en nuestros registros para los parametros ingresados."));
                else
                {
                    // The voucher as sent, with its authorisation after fechaEmision (or numeroComprobante).
                    var elementos = guardado.Item1.Elements().Where(e => !e.Name.LocalName.StartsWith("codigoAutorizacion") && e.Name.LocalName != "codigoTipoAutorizacion" && e.Name.LocalName != "fechaVencimiento").ToList();
                    int despues = elementos.FindIndex(e => e.Name.LocalName == "fechaEmision");
                    if (despues < 0) despues = elementos.FindIndex(e => e.Name.LocalName == "numeroComprobante");
                    elementos.InsertRange(despues + 1, new[] { new XElement("codigoTipoAutorizacion", "E"), new XElement("codigoAutorizacion", guardado.Item2),
                        new XElement("fechaVencimiento", guardado.Item3.AddDays(10).ToString("yyyy-MM-dd")) });
                    comprobante = new XElement("comprobante", elementos.Select(e => new XElement(e)));
                }
                var arrayErrores = errores.Count == 0 ? null : new XElement("arrayErrores", errores);
                respuesta = servicio == "wsmtxca" ? new XElement(ns + "consultarComprobanteResponse", comprobante, arrayErrores)
                                                  : new XElement(ns + (nombre + "Response"), new XElement("consultarComprobanteReturn", comprobante, arrayErrores));
            }
            else
            {
                Falla(r, "soap:Client", "Operacion no atendida: " + nombre);
                return;
            }
            Sobre(r, respuesta);
        }

        private static XElement CodigoDescripcion(int codigo, string texto) { return new XElement("codigoDescripcion", new XElement("codigo", codigo), new XElement("descripcion", texto)); }
        #endregion

        #region WSFECRED
        /// <summary>consultarMontoObligadoRecepcion: whether the receiver is obliged to take credit invoices, from afip.obligados.</summary>
        private static void Wsfecred(Peticion p, HttpListenerResponse r)
        {
            XElement op = Operacion(p);
            if (op.Name.LocalName != "consultarMontoObligadoRecepcionRequest")
            {
                Falla(r, "soap:Client", "Operacion no atendida: " + op.Name.LocalName);
                return;
            }
            string error = ValidarTicket(Elemento(op, "authRequest"), "wsfecred", "cuitRepresentada");
            var retorno = new XElement("consultarMontoObligadoRecepcionReturn");
            decimal monto;
            if (error != null)
                retorno.Add(new XElement("arrayErrores", CodigoDescripcion(600, error)));
            else if (obligados.TryGetValue(long.Parse(Hijo(op, "cuitConsultada")), out monto))
                retorno.Add(new XElement("obligado", "S"), new XElement("montoDesde", monto.ToString(Inv)));
            else
                retorno.Add(new XElement("obligado", "N"));
            Sobre(r, new XElement(Cred + "consultarMontoObligadoRecepcionResponse", retorno));
        }
        #endregion

        #region comunes
        /// <summary>The first element of the SOAP body: the operation's wrapper.</summary>
        private static XElement Operacion(Peticion p)
        {
            return XDocument.Parse(p.Cuerpo).Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
        }

        private static XElement Elemento(XElement padre, string nombre)
        {
            return padre == null ? null : padre.Descendants().FirstOrDefault(e => e.Name.LocalName == nombre);
        }

        /// <summary>The text of the first descendant named one of NOMBRES (any namespace), or null.</summary>
        private static string Hijo(XElement padre, params string[] nombres)
        {
            XElement e = padre == null ? null : padre.Descendants().FirstOrDefault(d => nombres.Contains(d.Name.LocalName));
            return e == null ? null : e.Value.Trim();
        }

        private static string Clave(string servicio, string cuit, string pto, string tipo)
        {
            return servicio + "|" + cuit + "|" + int.Parse(pto) + "|" + int.Parse(tipo);
        }

        /// <summary>A 14-digit CAE computed from the voucher's CUIT, point of sale, type and number.</summary>
        private static string Cae(string cuit, string pto, string tipo, long numero)
        {
            using (var sha = SHA1.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(cuit + "|" + pto + "|" + tipo + "|" + numero));
                return "7" + (BitConverter.ToUInt64(h, 0) % 10000000000000UL).ToString("D13");
            }
        }

        private static void Sobre(HttpListenerResponse r, XElement contenido)
        {
            Rutas.Responder(r, 200, "text/xml", "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                contenido.ToString(SaveOptions.DisableFormatting) + "</soap:Body></soap:Envelope>");
        }

        /// <summary>A SOAP fault in WSAA's form: faultcode ns1:CODIGO, faultstring TEXTO.</summary>
        private static void Falla(HttpListenerResponse r, string codigo, string texto)
        {
            Rutas.Responder(r, 500, "text/xml", "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
                "<faultcode xmlns:ns1=\"http://xml.apache.org/axis/\">" + (codigo.Contains(":") ? codigo : "ns1:" + codigo) + "</faultcode><faultstring>" +
                System.Security.SecurityElement.Escape(texto) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>");
        }
        #endregion
    }
}
