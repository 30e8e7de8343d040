// Stand-in for the Efact Peru provider (006: FACTURADOR UNIVERSAL with facturador_electronico EFACT): its folder agent and its REST API.
// Agent: watches <efact.carpeta>/in/<type>/*.csv (type folders invoice 01, boleta 03, creditnote 07, debitnote 08, retention 20),
// checks each CSV the service writes (line "C": header, lines "D": items; see 006's Templates/Requests/EFACT.FACTURA.xslt) and
// answers in out/<type>/: <name>.xml (the document, signed), <name>CodBar.txt (the text of the printed code) and <name>CodBar.png
// (its QR), or in err/<type>/: <name>.csv with <name>msj.txt (why it was refused).
// REST under /efact/: POST oauth/token (password grant, Basic client:secret), POST api/v1/document (multipart "file": a signed .xml
// of the agent is registered and gets a ticket; a .csv of "B" lines cancels registered documents), GET api/v1/cdr|xml|pdf/<ticket>.
// Answers {"code","description"} (code "0": description is the ticket); in the CDR, ResponseCode and Description carry no prefix. Values: efact.carpeta, efact.ruc, efact.usuario, efact.clave.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using Newtonsoft.Json.Linq;
using QRCoder;

namespace Providers
{
    public class Efact : IProveedor
    {
        class Documento
        {
            public string Nombre, Clave, Xml, Estado, Cdr;
        }

        static readonly string[] Carpetas = { "invoice", "boleta", "creditnote", "debitnote", "retention" };
        static readonly string[] Tipos = { "01", "03", "07", "08", "20" };
        static readonly RSA llave = new RSACryptoServiceProvider(1024);
        static readonly object candado = new object();
        static readonly HashSet<string> tokens = new HashSet<string>();
        static readonly Dictionary<string, Documento> tickets = new Dictionary<string, Documento>();
        static int bajas;
        string carpeta, ruc, usuario, clave;

        public void Registrar(Rutas rutas)
        {
            carpeta = rutas.Valor("efact.carpeta", "/tmp/TellaVo/Efact");
            ruc = rutas.Valor("efact.ruc", "20100000001");
            usuario = rutas.Valor("efact.usuario", "usuario");
            clave = rutas.Valor("efact.clave", "clave");
            foreach (string c in Carpetas)
                foreach (string d in new[] { "in", "out", "err" })
                    Directory.CreateDirectory(Path.Combine(carpeta, d, c));
            new Thread(Agente) { IsBackground = true }.Start();
            rutas.Agregar("POST", "/efact/oauth/token", Token);
            rutas.Agregar("POST", "/efact/api/v1/document", Subir);
            rutas.Agregar("GET", "/efact/api/v1/*", Descargar);
        }

        #region Agente de carpetas

        void Agente()
        {
            while (true)
            {
                for (int i = 0; i < Carpetas.Length; i++)
                    foreach (string csv in Directory.GetFiles(Path.Combine(carpeta, "in", Carpetas[i]), "*.csv"))
                        if (File.GetLastWriteTimeUtc(csv) < DateTime.UtcNow.AddMilliseconds(-50))
                            try { Procesar(csv, Carpetas[i], Tipos[i]); } catch (IOException) { }
                Thread.Sleep(50);
            }
        }

        void Procesar(string ruta, string tipoCarpeta, string tipo)
        {
            string nombre = Path.GetFileNameWithoutExtension(ruta), texto = File.ReadAllText(ruta, Encoding.UTF8);
            File.Delete(ruta);
            List<string[]> lineas = texto.Split('\n').Select(l => l.Trim('\r', ' ', '\uFEFF')).Where(l => l != "").Select(l => l.Split(',')).ToList();
            string[] c;
            string error = Validar(nombre, tipo, lineas, out c);
            if (error != null)
            {
                File.WriteAllText(Path.Combine(carpeta, "err", tipoCarpeta, nombre + "msj.txt"), error);
                File.WriteAllText(Path.Combine(carpeta, "err", tipoCarpeta, nombre + ".csv"), texto);
                return;
            }
            XmlDocument x = new XmlDocument();
            XmlElement raiz = (XmlElement)x.AppendChild(x.CreateElement("Documento"));
            string[] campos = { "tipo", "serie", "numero", "fecha", "moneda", "ruc", "razonSocial", "tipoDocReceptor", "numDocReceptor", "razonSocialReceptor", "gravado", "igv", "total" };
            for (int i = 0; i < campos.Length; i++) raiz.SetAttribute(campos[i], c[i + 1]);
            foreach (string[] d in lineas.Where(l => l[0] == "D"))
                raiz.AppendChild(x.CreateElement("Item")).InnerText = string.Join("|", d.Skip(1));
            Reference referencia = LanleRel.Firma(x, llave);
            string codigo = string.Join("|", ruc, c[1], c[2], c[3], c[12], c[13], c[4], c[8], c[9], Convert.ToBase64String(referencia.DigestValue));
            string salida = Path.Combine(carpeta, "out", tipoCarpeta, nombre);
            File.WriteAllText(salida + "CodBar.txt", codigo);
            File.WriteAllBytes(salida + "CodBar.png", new PngByteQRCode(new QRCodeGenerator().CreateQrCode(codigo, QRCodeGenerator.ECCLevel.Q)).GetGraphic(4));
            File.WriteAllText(salida + ".tmp", x.OuterXml);
            File.Move(salida + ".tmp", salida + ".xml");
        }

        /// <summary>C,tipo,serie,numero,fecha,moneda,ruc,razon,tipoDocRec,numDocRec,razonRec,gravado,igv,total and
        /// D,orden,cantidad,unidad,descripcion,valorUnitario,valorVenta,igv; the name is ruc-tipo-serie[-numero].</summary>
        string Validar(string nombre, string tipo, List<string[]> lineas, out string[] c)
        {
            c = lineas.FirstOrDefault(l => l[0] == "C");
            if (c == null || c.Length != 14) return "Linea 1: se esperaba la cabecera C con 14 campos";
            if (c[1] != tipo) return "El tipo de documento " + c[1] + " no corresponde a la carpeta " + tipo;
            if (c[6] != ruc) return "El RUC del emisor " + c[6] + " no esta registrado en el agente";
            if (nombre != string.Join("-", new[] { c[6], c[1], c[2], c[3] }.Where(v => v != "")))
                return "El nombre del archivo " + nombre + " no corresponde al documento";
            if (c[2].Length != 4 || !(tipo == "01" ? "F" : tipo == "03" ? "B" : tipo == "20" ? "R" : "FB").Contains(c[2][0]))
                return "La serie " + c[2] + " no es valida para el tipo " + tipo;
            decimal venta = 0, igv = 0;
            for (int i = 0; i < lineas.Count; i++)
            {
                string[] d = lineas[i];
                if (d[0] == "C") continue;
                if (d[0] != "D" || d.Length != 8) return "Linea " + (i + 1) + ": se esperaba un item D con 8 campos";
                if (Math.Abs(Num(d[2]) * Num(d[5]) - Num(d[6])) > 0.01m) return "Linea " + (i + 1) + ": el valor de venta no es cantidad x valor unitario";
                venta += Num(d[6]);
                igv += Num(d[7]);
            }
            if (venta == 0) return "El documento no tiene items";
            if (Num(c[11]) != venta || Num(c[12]) != igv || Num(c[13]) != venta + igv)
                return "Los totales no cuadran con los items: gravado " + venta.ToString(CultureInfo.InvariantCulture) + ", IGV " + igv.ToString(CultureInfo.InvariantCulture);
            return null;
        }

        static decimal Num(string s)
        {
            decimal v;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        #endregion

        #region API REST

        void Token(Peticion p, HttpListenerResponse r)
        {
            if (p.Http.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("client:secret")))
            {
                Json(r, 401, new JObject { ["error"] = "unauthorized", ["message"] = "Cliente no autorizado" });
                return;
            }
            var f = HttpUtility.ParseQueryString(p.Cuerpo);
            if (f["grant_type"] != "password" || f["username"] != usuario || f["password"] != clave)
            {
                Json(r, 400, new JObject { ["error"] = "invalid_grant", ["error_description"] = "Usuario o clave incorrectos" });
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            // Issued tokens stay in memory for the life of the process and are never removed. An
            // OAuth 2.0 server treats expires_in as the token's lifetime in seconds, but a token
            // here stays valid after the 3600 seconds it announces.
            lock (candado) tokens.Add(token);
            Json(r, 200, new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 3600 });
        }

        static bool Autorizado(Peticion p)
        {
            string a = p.Http.Headers["Authorization"] ?? "";
            lock (candado) return a.StartsWith("Bearer ") && tokens.Contains(a.Substring(7));
        }

        void Subir(Peticion p, HttpListenerResponse r)
        {
            string nombre, contenido;
            if (!Autorizado(p)) Json(r, 401, Respuesta("401", "Token no valido"));
            else if (!Archivo(p, out nombre, out contenido)) Json(r, 400, Respuesta("400", "Se esperaba el archivo en el campo file"));
            else
            {
                nombre = nombre.Substring(Math.Max(nombre.LastIndexOf('/'), nombre.LastIndexOf('\\')) + 1);
                JObject j;
                lock (candado) j = nombre.EndsWith(".csv") ? Bajas(Path.GetFileNameWithoutExtension(nombre), contenido) : Emitido(Path.GetFileNameWithoutExtension(nombre), contenido);
                Json(r, (string)j["code"] == "0" ? 200 : 400, j);
            }
        }

        JObject Emitido(string nombre, string contenido)
        {
            XmlDocument x = new XmlDocument();
            try { x.LoadXml(contenido); } catch (XmlException ex) { return Respuesta("2335", "El documento no es XML: " + ex.Message); }
            SignedXml firma = new SignedXml(x);
            XmlNodeList s = x.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (s.Count == 0) return Respuesta("2334", "El documento no esta firmado");
            firma.LoadXml((XmlElement)s[0]);
            if (!firma.CheckSignature(llave)) return Respuesta("2334", "La firma del documento no es valida");
            XmlElement d = x.DocumentElement;
            string clave = string.Join("-", d.GetAttribute("ruc"), d.GetAttribute("tipo"), d.GetAttribute("serie"), d.GetAttribute("numero"));
            if (tickets.Values.Any(t => t.Clave == clave)) return Respuesta("1033", "El comprobante " + clave + " fue informado anteriormente");
            return Ticket(new Documento { Nombre = nombre, Clave = clave, Xml = contenido, Estado = "ACEPTADO" },
                "El comprobante " + d.GetAttribute("serie") + "-" + d.GetAttribute("numero") + " ha sido aceptado");
        }

        /// <summary>Lines B,ruc,tipo,serie,numero,fecha,motivo: all or none are cancelled.</summary>
        JObject Bajas(string nombre, string contenido)
        {
            var lineas = contenido.Split('\n').Select(l => l.Trim('\r', ' ', '\uFEFF')).Where(l => l != "").Select(l => l.Split(',')).ToList();
            if (lineas.Count == 0 || lineas.Any(l => l[0] != "B" || l.Length != 7 || l[6] == ""))
                return Respuesta("2300", "Se esperaban lineas B,ruc,tipo,serie,numero,fecha,motivo");
            var documentos = new List<Documento>();
            foreach (string[] l in lineas)
            {
                string clave = string.Join("-", l.Skip(1).Take(4));
                Documento d = tickets.Values.FirstOrDefault(t => t.Clave == clave);
                if (d == null) return Respuesta("2105", "El comprobante " + clave + " no existe");
                if (d.Estado != "ACEPTADO") return Respuesta("2324", "El comprobante " + clave + " ya fue dado de baja");
                documentos.Add(d);
            }
            string numero = "RA-" + DateTime.Now.ToString("yyyyMMdd") + "-" + (++bajas);
            foreach (Documento d in documentos) d.Estado = "BAJA " + numero;
            return Ticket(new Documento { Nombre = nombre, Clave = numero, Xml = contenido, Estado = "ACEPTADO" },
                "La comunicacion de baja " + numero + " de " + documentos.Count + " comprobantes ha sido aceptada");
        }

        static JObject Ticket(Documento d, string descripcion)
        {
            string ticket = Guid.NewGuid().ToString("N");
            d.Cdr = "<ApplicationResponse xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">" +
                "<cbc:ID>" + ticket + "</cbc:ID><cbc:IssueDate>" + DateTime.Now.ToString("yyyy-MM-dd") + "</cbc:IssueDate><cac:DocumentResponse><cac:Response><cbc:ReferenceID>" + d.Clave +
                "</cbc:ReferenceID><ResponseCode xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">0</ResponseCode><Description xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">" +
                descripcion + "</Description></cac:Response></cac:DocumentResponse></ApplicationResponse>";
            tickets[ticket] = d;
            return Respuesta("0", ticket);
        }

        /// <summary>GET api/v1/cdr|xml|pdf/TICKET: the file as an attachment.</summary>
        void Descargar(Peticion p, HttpListenerResponse r)
        {
            string[] partes = p.Ruta.Substring("/efact/api/v1/".Length).Split('/');
            Documento d;
            lock (candado) tickets.TryGetValue(partes.Length == 2 ? partes[1] : "", out d);
            if (!Autorizado(p)) Json(r, 401, Respuesta("401", "Token no valido"));
            else if (d == null || (partes[0] != "cdr" && partes[0] != "xml" && partes[0] != "pdf")) Json(r, 404, Respuesta("404", "No existe " + p.Ruta.Substring(14)));
            else
            {
                r.AddHeader("X-Content-Type-Options", "nosniff");
                r.AddHeader("X-XSS-Protection", "1; mode=block");
                r.AddHeader("Cache-Control", "no-cache, no-store, max-age=0, must-revalidate");
                r.AddHeader("Pragma", "no-cache");
                r.AddHeader("Expires", "0");
                r.AddHeader("Content-Disposition", "attachment;filename=" + (partes[0] == "cdr" ? "R-" : "") + d.Nombre + (partes[0] == "pdf" ? ".pdf" : ".xml"));
                if (partes[0] == "pdf") Rutas.Responder(r, 200, "application/pdf", Encoding.ASCII.GetString(LanleRel.Pdf(d.Clave + " " + d.Estado)));
                else Rutas.Responder(r, 200, "application/xml", partes[0] == "cdr" ? d.Cdr : d.Xml);
            }
        }

        static JObject Respuesta(string codigo, string descripcion)
        {
            return new JObject { ["code"] = codigo, ["description"] = descripcion };
        }

        static void Json(HttpListenerResponse r, int estado, JObject j)
        {
            Rutas.Responder(r, estado, "application/json", j.ToString(Newtonsoft.Json.Formatting.None));
        }

        /// <summary>The part named "file" of a multipart/form-data body: its file name and its text.</summary>
        static bool Archivo(Peticion p, out string nombre, out string contenido)
        {
            nombre = contenido = null;
            string tipo = p.Http.ContentType ?? "";
            int b = tipo.IndexOf("boundary=");
            if (b < 0) return false;
            foreach (string parte in p.Cuerpo.Split(new[] { "--" + tipo.Substring(b + 9).Trim('"') }, StringSplitOptions.None))
            {
                int fin = parte.IndexOf("\r\n\r\n"), f = parte.IndexOf("filename=\"");
                if (fin < 0 || f < 0 || f > fin || !parte.Contains("name=\"file\"")) continue;
                nombre = parte.Substring(f + 10, parte.IndexOf('"', f + 10) - f - 10);
                contenido = parte.Substring(fin + 4);
                if (contenido.EndsWith("\r\n")) contenido = contenido.Substring(0, contenido.Length - 2);
                return true;
            }
            return false;
        }

        #endregion
    }
}
