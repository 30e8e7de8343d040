// Stand-in for the LanleRel Peru 2.0 services (006: LANLEREL version 2.0 through BrasaTo.Connector/ConnectLanlerel), SOAP 1.1 in
// http://Dfactur-e.com/: IntegracionPeru.faseRUC (POST /lanlerel/peruadmin/IntegracionPeru.asmx: integrations are on for the
// registered RUC only) and the MetodosClient contract (POST /lanlerel/<produccion|demogeneral|demolanlerel|demohka>/MetodosClient.asmx,
// each environment with its own documents). timbraEnviaTXT32/RetencionPercepcion take the TXT the connector makes of the request
// (first line tipo|serie-numero|fecha|ruc emisor|tipo doc|num doc|razon social|moneda|gravado|igv|total, then one line per item
// cantidad|descripcion|valor unitario|igv|valor venta), check it, sign an XML of it and spend one stamp. The document "tipo-serie-numero"
// then answers getDocumentStatus and DescargaXML/PDF/CDR (Base64, "0" when there is none; a boleta's CDR comes with its daily summary),
// ComunicacionBaja (ticket RA-...), ResumenDiario (a text: the date, then one boleta per line; ticket RC-...), Estatus(ticket) and
// TimbresRestantes. Values: lanlerel.ruc, lanlerel.usuario, lanlerel.clave, lanlerel.timbres.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Providers
{
    public class LanleRel : IProveedor
    {
        const string NS = "http://Dfactur-e.com/";

        class Documento
        {
            public string Tipo, Fecha, Xml, Estado, Cdr;
        }

        static readonly Dictionary<string, Documento> documentos = new Dictionary<string, Documento>();
        static readonly Dictionary<string, string> tickets = new Dictionary<string, string>();
        static readonly RSA llave = new RSACryptoServiceProvider(1024);
        /// <summary>
        /// These are static, so every instance shares the documents, tickets, key and stamps, and
        /// each Registrar call resets timbres.
        /// </summary>
        static int timbres, correlativo;
        string ruc, usuario, clave;

        public void Registrar(Rutas rutas)
        {
            ruc = rutas.Valor("lanlerel.ruc", "20100000001");
            usuario = rutas.Valor("lanlerel.usuario", "usuario");
            clave = rutas.Valor("lanlerel.clave", "clave");
            timbres = int.Parse(rutas.Valor("lanlerel.timbres", "100"));
            rutas.Agregar("POST", "/lanlerel/peruadmin/IntegracionPeru.asmx", FaseRuc);
            foreach (string entorno in new[] { "produccion", "demogeneral", "demolanlerel", "demohka" })
                rutas.Agregar("POST", "/lanlerel/" + entorno + "/MetodosClient.asmx", (p, r) => Metodos(entorno, p, r));
        }

        void FaseRuc(Peticion p, HttpListenerResponse r)
        {
            XmlElement op = Operacion(p, r);
            if (op != null)
                Responder(r, op.LocalName, "<fase>0</fase><integraciones>" + (Valor(op, "ruc") == ruc ? "true" : "false") + "</integraciones>");
        }

        void Metodos(string entorno, Peticion p, HttpListenerResponse r)
        {
            XmlElement op = Operacion(p, r);
            if (op == null) return;
            Func<string, string> v = n => Valor(op, n);
            bool cuenta = v("ruc") == ruc && v("usuario") == usuario && v("password") == clave;
            string[] negado = { "2", "Usuario o clave incorrectos para el RUC " + v("ruc") };
            Documento d = null;
            // Queries need no usuario or password, but a RUC other than lanlerel.ruc never finds a
            // document.
            if (v("ruc") == ruc) documentos.TryGetValue(entorno + "|" + v("nombreDocumento"), out d);
            string resultado, t;
            switch (op.LocalName)
            {
                case "validaAccesos": resultado = cuenta ? "true" : "false"; break;
                case "timbraEnviaTXT32": resultado = Campos(cuenta ? Timbrar(entorno, v("documento"), "01", "03", "07", "08") : negado, "NumeroError", "MensajeError"); break;
                case "RetencionPercepcion": resultado = Campos(cuenta ? Timbrar(entorno, v("documento"), "20", "40") : negado, "ErrorCode", "ErrorMessage"); break;
                case "getDocumentStatus":
                    resultado = Campos(d == null ? new[] { "1", "El documento " + v("nombreDocumento") + " no existe" } : new[] { "0", d.Estado }, "codigo", "mensaje");
                    break;
                case "DescargaXML": resultado = d == null ? "0" : Convert.ToBase64String(Encoding.UTF8.GetBytes(d.Xml)); break;
                case "DescargaPDF": resultado = d == null ? "0" : Convert.ToBase64String(Pdf(v("nombreDocumento") + " " + d.Estado)); break;
                case "DescargaCDR": resultado = d == null || d.Cdr == null ? "0" : Convert.ToBase64String(Cdr(v("nombreDocumento"), d)); break;
                case "ComunicacionBaja":
                    string[] b = cuenta ? Baja(entorno, v("documento")) : negado.Concat(new[] { "" }).ToArray();
                    resultado = Campos(b, "NumeroError", "MensajeError", "Nroticketdeatencion") + "<Procesado>" + (b[0] == "0" ? "true" : "false") + "</Procesado>";
                    break;
                case "ResumenDiario": resultado = Campos(cuenta ? Resumen(entorno, v("documento")) : negado, "NumeroError", "MensajeError"); break;
                case "Estatus":
                    resultado = Campos(!cuenta ? negado : tickets.TryGetValue(entorno + "|" + v("ticket"), out t) ? new[] { "0", t } : new[] { "98", "El ticket " + v("ticket") + " no existe" }, "NumeroError", "MensajeError");
                    break;
                case "TimbresRestantes": resultado = Campos(cuenta ? new[] { "0", "Timbres restantes: " + timbres } : negado, "NumeroError", "MensajeError"); break;
                default: Falla(r, "Operacion no soportada: " + op.LocalName); return;
            }
            Responder(r, op.LocalName, resultado);
        }

        string[] Timbrar(string entorno, string base64, params string[] tipos)
        {
            string[][] l = Encoding.UTF8.GetString(Convert.FromBase64String(base64)).Split('\n').Select(x => x.Trim('\r', '\uFEFF'))
                .Where(x => x != "").Select(x => x.Split('|')).ToArray();
            if (l.Length < 2 || l[0].Length < 11) return new[] { "1001", "El TXT debe tener la cabecera de 11 campos y al menos un item" };
            string[] c = l[0], n = c[1].Split('-');
            if (!tipos.Contains(c[0])) return new[] { "1002", "Tipo de documento no valido: " + c[0] };
            if (c[3] != ruc) return new[] { "1003", "El RUC emisor " + c[3] + " no corresponde al usuario" };
            // The first letter of the serie must match the type: 01 F, 03 B, 20 R, 40 P, and 07 or
            // 08 either F or B.
            if (n.Length != 2 || n[0].Length != 4 || !(c[0] == "01" ? "F" : c[0] == "03" ? "B" : c[0] == "20" ? "R" : c[0] == "40" ? "P" : "FB").Contains(n[0][0]))
                return new[] { "1004", "Serie-numero no valido para el tipo " + c[0] + ": " + c[1] };
            decimal venta = 0, igv = 0;
            for (int i = 1; i < l.Length; i++)
            {
                // Each item allows 0.01 of rounding: 3 x 10.005 = 30.015, so 30.01 and 30.02 both
                // pass. The header totals must equal the item sums exactly.
                if (l[i].Length < 5 || Math.Abs(Num(l[i][0]) * Num(l[i][2]) - Num(l[i][4])) > 0.01m)
                    return new[] { "1005", "Item " + i + ": se esperaba cantidad|descripcion|valor unitario|igv|valor venta (cantidad x valor unitario)" };
                venta += Num(l[i][4]);
                igv += Num(l[i][3]);
            }
            if (Num(c[8]) != venta || Num(c[9]) != igv || Num(c[10]) != venta + igv)
                return new[] { "1006", "Los totales no cuadran con los items: gravado " + venta.ToString(CultureInfo.InvariantCulture) + ", IGV " + igv.ToString(CultureInfo.InvariantCulture) };
            string nombre = c[0] + "-" + c[1];
            if (documentos.ContainsKey(entorno + "|" + nombre)) return new[] { "0016", "El documento " + nombre + " ya fue registrado" };
            if (timbres <= 0) return new[] { "0015", "No quedan timbres disponibles" };
            timbres--;
            documentos[entorno + "|" + nombre] = new Documento
            {
                Tipo = c[0], Fecha = c[2], Xml = Firmar(nombre, l), Estado = "ACEPTADO",
                Cdr = n[0][0] == 'B' ? null : "El comprobante " + c[1] + " ha sido aceptado"
            };
            return new[] { "0", "El documento " + nombre + " fue recibido" };
        }

        string[] Baja(string entorno, string documento)
        {
            Documento d;
            if (!documentos.TryGetValue(entorno + "|" + documento, out d)) return new[] { "1", "El documento " + documento + " no existe", "" };
            if (d.Cdr == null) return new[] { "1010", "El documento " + documento + " se anula con el resumen diario", "" };
            if (d.Estado != "ACEPTADO") return new[] { "1011", "El documento " + documento + " ya fue dado de baja", "" };
            string ticket = "RA-" + DateTime.Now.ToString("yyyyMMdd") + "-" + (++correlativo);
            d.Estado = "BAJA " + ticket;
            tickets[entorno + "|" + ticket] = "Comunicacion de baja " + ticket + " aceptada: " + documento;
            return new[] { "0", "Comunicacion de baja recibida: " + ruc + "-" + ticket, ticket };
        }

        string[] Resumen(string entorno, string base64)
        {
            string[] l = Encoding.UTF8.GetString(Convert.FromBase64String(base64)).Split('\n').Select(x => x.Trim('\r', ' ', '\uFEFF')).Where(x => x != "").ToArray();
            if (l.Length < 2) return new[] { "1020", "El resumen debe tener la fecha y al menos una boleta" };
            var boletas = new List<Documento>();
            foreach (string nombre in l.Skip(1))
            {
                Documento d;
                if (!documentos.TryGetValue(entorno + "|" + nombre, out d) || d.Cdr != null || d.Estado != "ACEPTADO" || d.Fecha != l[0])
                    return new[] { "1021", "El documento " + nombre + " no es una boleta aceptada del " + l[0] };
                boletas.Add(d);
            }
            string ticket = "RC-" + l[0].Replace("-", "") + "-" + (++correlativo);
            foreach (Documento d in boletas)
            {
                d.Estado = "INFORMADO " + ticket;
                d.Cdr = "El comprobante fue informado en el resumen " + ticket;
            }
            tickets[entorno + "|" + ticket] = "Resumen diario " + ticket + " aceptado: " + boletas.Count + " documentos";
            return new[] { "0", "Resumen diario recibido, ticket " + ticket };
        }

        #region Archivos

        string Firmar(string nombre, string[][] lineas)
        {
            XmlDocument x = new XmlDocument();
            XmlElement raiz = (XmlElement)x.AppendChild(x.CreateElement("Comprobante"));
            raiz.SetAttribute("ruc", ruc);
            raiz.SetAttribute("documento", nombre);
            foreach (string[] l in lineas) raiz.AppendChild(x.CreateElement("Linea")).InnerText = string.Join("|", l);
            Firma(x, llave);
            return x.OuterXml;
        }

        /// <summary>Appends an enveloped XML-DSig signature to the root (Efact.cs signs with it too).</summary>
        internal static Reference Firma(XmlDocument x, RSA llave)
        {
            SignedXml firma = new SignedXml(x) { SigningKey = llave };
            Reference referencia = new Reference("");
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            firma.AddReference(referencia);
            firma.ComputeSignature();
            x.DocumentElement.AppendChild(x.ImportNode(firma.GetXml(), true));
            return referencia;
        }

        /// <summary>The CDR: a zip holding R-ruc-documento.xml, an ApplicationResponse with code 0.</summary>
        byte[] Cdr(string nombre, Documento d)
        {
            string xml = "<ApplicationResponse xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\">" +
                "<cbc:IssueDate>" + d.Fecha + "</cbc:IssueDate><cac:DocumentResponse><cac:Response><cbc:ReferenceID>" + nombre +
                "</cbc:ReferenceID><cbc:ResponseCode>0</cbc:ResponseCode><cbc:Description>" + d.Cdr + "</cbc:Description></cac:Response></cac:DocumentResponse></ApplicationResponse>";
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(zip.CreateEntry("R-" + ruc + "-" + nombre + ".xml").Open(), new UTF8Encoding(false)))
                w.Write(xml);
            return ms.ToArray();
        }

        /// <summary>A one-page PDF showing the text (Efact.cs serves it too).</summary>
        internal static byte[] Pdf(string texto)
        {
            string contenido = "BT /F1 14 Tf 72 720 Td (" + texto.Replace("(", "").Replace(")", "") + ") Tj ET";
            string[] objetos = { "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
                "<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]/Contents 4 0 R/Resources<</Font<</F1 5 0 R>>>>>>",
                "<</Length " + contenido.Length + ">>stream\n" + contenido + "\nendstream", "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>" };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var posiciones = new List<int>();
            for (int i = 0; i < objetos.Length; i++)
            {
                posiciones.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int p in posiciones) pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<</Size ").Append(objetos.Length + 1).Append("/Root 1 0 R>>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        #endregion

        #region SOAP

        static XmlElement Operacion(Peticion p, HttpListenerResponse r)
        {
            var sobre = new XmlDocument();
            XmlElement op = null;
            try
            {
                sobre.LoadXml(p.Cuerpo);
                op = sobre.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/").OfType<XmlElement>()
                    .SelectMany(b => b.ChildNodes.OfType<XmlElement>()).FirstOrDefault();
            }
            catch (XmlException) { }
            if (op == null || op.NamespaceURI != NS || p.AccionSoap != NS + op.LocalName)
            {
                Falla(r, "La accion '" + p.AccionSoap + "' no corresponde al mensaje");
                return null;
            }
            return op;
        }

        static string Valor(XmlElement op, string nombre)
        {
            XmlElement e = op.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == nombre);
            return e == null ? "" : e.InnerText.Trim();
        }

        static decimal Num(string s)
        {
            decimal v;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        static string Campos(string[] valores, params string[] nombres)
        {
            return string.Concat(nombres.Select((n, i) => "<" + n + ">" + SecurityElement.Escape(valores[i]) + "</" + n + ">"));
        }

        static void Responder(HttpListenerResponse r, string op, string resultado)
        {
            Rutas.Responder(r, 200, "text/xml", "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + op + "Response xmlns=\"" + NS + "\"><" +
                op + "Result>" + resultado + "</" + op + "Result></" + op + "Response></soap:Body></soap:Envelope>");
        }

        static void Falla(HttpListenerResponse r, string mensaje)
        {
            Rutas.Responder(r, 500, "text/xml", "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Client</faultcode><faultstring>" +
                SecurityElement.Escape(mensaje) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>");
        }

        #endregion
    }
}
