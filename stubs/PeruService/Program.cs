// Stand-in for the Peru provider's SOAP service "PeruService" (contract IService, document/literal, http://tempuri.org/)
// on 127.0.0.1: the operations 003_ConectorBase21 (Service proxy) and 006's LanleRel 2.1 path (raw SOAP) call.
// Usage: mono PeruService.exe <port> <ruc> <usuario> <clave> <folios>
// One account. The operation is the SOAPAction (http://tempuri.org/IService/<Op>), which must name the body element.
// Enviar validates the document (type, series, issuer, items and totals), numbers it per series, signs an XML of it
// (XML-DSig, key made at start) and stores it; EstatusDocumento/DescargaArchivo (documento "RUC-TT-SSSS-N") answer from
// what is stored (XML = signed document, CDR = zip with an ApplicationResponse); ComunicacionBaja (facturas and notes
// F), Reversion (retentions/perceptions) and ResumenDiario/EnviarResumen (boletas of a date) record on the stored
// documents. RetencionPercepcion/GuiasRemision take a pipe-delimited layout whose first line starts "TT|SERIE|FECHA".
// Every accepted document uses one folio. Errors come back as codigo <> 0 with a mensaje; bad SOAP as a SOAP fault.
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

namespace PeruService
{
    /// <summary>
    /// Runs one HttpListener loop that handles one request at a time, so the static dictionaries
    /// are shared state with no locking, and they live only as long as the process. documentos is
    /// keyed "RUC-TT-SERIE-N" and correlativos holds both the last number per type-series and the
    /// counters that Siguiente keeps per prefix and date. Atender checks that the SOAPAction names
    /// the body element, then calls one operation. Each operation returns an object array that
    /// Responder writes by position under its fixed field names, or a single value written as a
    /// plain Result. Registrar is where a document gets its number, signature, storage and folio,
    /// so Enviar and Layout both pass through it before Aceptado builds the reply. Resumen and
    /// Anular only rewrite Estado and draw a number from Siguiente, and EstatusDocumento and
    /// DescargaArchivo need only usuario and clave, not the RUC.
    /// </summary>
    public class Program
    {
        class Documento
        {
            public string Tipo, Serie, Numeracion, Fecha, Estado, Xml;
        }

        static string ruc, usuario, clave;
        static int folios, transacciones;
        static readonly Dictionary<string, Documento> documentos = new Dictionary<string, Documento>();
        static readonly Dictionary<string, int> correlativos = new Dictionary<string, int>();
        static readonly RSA llave = new RSACryptoServiceProvider(1024);
        const string TEM = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            int puerto = int.Parse(args[0]);
            ruc = args[1]; usuario = args[2]; clave = args[3]; folios = int.Parse(args[4]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            Console.WriteLine("PeruService stand-in on 127.0.0.1:" + puerto);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Atender(ctx); }
                catch (Exception ex) { Falla(ctx, "s:Client", ex.Message); }
            }
        }

        static void Atender(HttpListenerContext ctx)
        {
            XmlDocument sobre = new XmlDocument();
            sobre.LoadXml(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd());
            XmlElement cuerpo = sobre.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
            XmlElement op = cuerpo.ChildNodes.OfType<XmlElement>().First();
            string accion = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            if (op.NamespaceURI != TEM || accion != TEM + "IService/" + op.LocalName)
            {
                Falla(ctx, "a:ActionNotSupported", "La accion '" + accion + "' no corresponde al mensaje " + op.LocalName);
                return;
            }
            Func<string, string> p = n => Valor(op, n);
            bool cuenta = p("usuario") == usuario && p("clave") == clave;
            bool acceso = cuenta && p("ruc") == ruc;
            object[] r;
            switch (op.LocalName)
            {
                case "ValidaAcceso":
                    Responder(ctx, "ValidaAcceso", acceso ? "true" : "false");
                    return;
                case "Enviar": r = acceso ? Enviar(Hijo(op, "documentoElectronico")) : Negado(); break;
                case "RetencionPercepcion": r = acceso ? Layout(p("layout"), "20", "40") : Negado(); break;
                case "GuiasRemision": r = acceso ? Layout(p("layout"), "09") : Negado(); break;
                case "ResumenDiario":
                case "EnviarResumen": r = acceso ? Resumen(p("fechaEmision"), p("fechaReferencia")) : Negado(); break;
                case "ComunicacionBaja": r = acceso ? Anular(p("documento"), p("motivo"), "RA", "BAJA", "01", "07", "08") : Negado(); break;
                case "Reversion": r = acceso ? Anular(p("documento"), p("motivo"), "RR", "REVERTIDO", "20", "40") : Negado(); break;
                case "EstatusDocumento": r = cuenta ? Estatus(p("documento")) : Negado(); break;
                case "DescargaArchivo": r = cuenta ? Descarga(p("documento"), p("tipoArchivo")) : Negado(); break;
                case "FoliosRestantes": r = acceso ? new object[] { 0, "FOLIOS RESTANTES: " + folios, folios.ToString() } : Negado(); break;
                default:
                    Falla(ctx, "a:ActionNotSupported", "Operacion no soportada: " + op.LocalName);
                    return;
            }
            Responder(ctx, op.LocalName, r);
        }

        #region Operaciones

        static object[] Negado() { return new object[] { 401, "CREDENCIALES NO VALIDAS", null }; }

        /// <summary>Valida el documento electronico, lo numera, lo firma y lo guarda.</summary>
        static object[] Enviar(XmlElement d)
        {
            if (d == null) return new object[] { 400, "DOCUMENTO ELECTRONICO REQUERIDO", null };
            string tipo = Valor(d, "tipoDocumento"), serie = Valor(d, "serie");
            if (!new[] { "01", "03", "07", "08" }.Contains(tipo)) return new object[] { 400, "TIPO DE DOCUMENTO NO VALIDO: " + tipo, null };
            if (serie.Length != 4 || !(tipo == "01" ? "F" : tipo == "03" ? "B" : "FB").Contains(serie[0]))
                return new object[] { 400, "SERIE NO VALIDA PARA EL TIPO " + tipo + ": " + serie, null };
            if (Valor(Hijo(d, "emisor"), "ruc") != ruc) return new object[] { 400, "EL RUC DEL EMISOR NO CORRESPONDE A LA CUENTA", null };
            if (Valor(Hijo(d, "receptor"), "numDocumento") == "") return new object[] { 400, "RECEPTOR REQUERIDO", null };
            List<XmlElement> items = Hijos(Hijo(d, "producto"));
            if (items.Count == 0) return new object[] { 400, "EL DOCUMENTO NO TIENE PRODUCTOS", null };
            decimal valorVenta = 0, igv = 0, impuestos = 0;
            foreach (XmlElement it in items)
            {
                decimal vv = Num(Valor(it, "valorVentaItemQxBI"));
                if (Math.Abs(Num(Valor(it, "cantidad")) * Num(Valor(it, "valorUnitarioBI")) - vv) > 0.01m)
                    return new object[] { 400, "ITEM " + Valor(it, "numeroOrden") + ": EL VALOR DE VENTA NO ES CANTIDAD x VALOR UNITARIO", null };
                valorVenta += vv;
                igv += Num(Valor(Hijo(it, "IGV"), "monto"));
                impuestos += Num(Valor(it, "montoTotalImpuestoItem"));
            }
            XmlElement t = Hijo(d, "totales");
            string error = t == null ? "TOTALES REQUERIDOS"
                : Num(Valor(t, "subtotalValorVenta")) != valorVenta ? "EL SUBTOTAL NO ES LA SUMA DE LOS ITEMS (" + valorVenta.ToString(CultureInfo.InvariantCulture) + ")"
                : Num(Valor(t, "totalIGV")) != igv ? "EL TOTAL IGV NO ES LA SUMA DEL IGV DE LOS ITEMS (" + igv.ToString(CultureInfo.InvariantCulture) + ")"
                : Num(Valor(t, "montoTotalImpuestos")) != impuestos ? "EL TOTAL DE IMPUESTOS NO ES LA SUMA DE LOS ITEMS (" + impuestos.ToString(CultureInfo.InvariantCulture) + ")"
                : Num(Valor(t, "importeTotalVenta")) != valorVenta + impuestos ? "EL IMPORTE TOTAL NO ES SUBTOTAL + IMPUESTOS" : null;
            if (error != null) return new object[] { 400, error, null };
            Documento doc;
            error = Registrar(tipo, serie, Valor(d, "correlativo"), Valor(d, "fechaEmision"), d, out doc);
            if (error != null) return new object[] { 409, error, null };
            return Aceptado(doc, "EL COMPROBANTE " + doc.Serie + "-" + doc.Numeracion.Split('-')[2] + " HA SIDO ACEPTADO");
        }

        /// <summary>Retenciones, percepciones y guias: layout de texto con la primera linea "TT|SERIE|FECHA|...".</summary>
        static object[] Layout(string base64, params string[] tipos)
        {
            string texto = Encoding.UTF8.GetString(Convert.FromBase64String(base64));
            string[] campos = texto.Split('\n')[0].Trim().Split('|');
            if (campos.Length < 3 || !tipos.Contains(campos[0]) || campos[1].Length != 4)
                return new object[] { 400, "LAYOUT NO VALIDO: LA PRIMERA LINEA DEBE SER " + string.Join("/", tipos) + "|SERIE|FECHA", null };
            XmlDocument x = new XmlDocument();
            XmlElement layout = x.CreateElement("layout");
            layout.InnerText = texto;
            Documento doc;
            string error = Registrar(campos[0], campos[1], "", campos[2], layout, out doc);
            if (error != null) return new object[] { 409, error, null };
            return Aceptado(doc, "EL COMPROBANTE " + doc.Numeracion + " HA SIDO ACEPTADO");
        }

        static object[] Resumen(string fechaEmision, string fechaReferencia)
        {
            DateTime f;
            if (!DateTime.TryParseExact(fechaEmision, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out f)
                || !DateTime.TryParseExact(fechaReferencia, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out f))
                return new object[] { 400, "FECHAS NO VALIDAS (yyyy-MM-dd)", null };
            List<Documento> boletas = documentos.Values.Where(b => b.Fecha == fechaReferencia && b.Estado == "ACEPTADO"
                && (b.Tipo == "03" || ((b.Tipo == "07" || b.Tipo == "08") && b.Serie.StartsWith("B")))).ToList();
            if (boletas.Count == 0) return new object[] { 404, "NO HAY BOLETAS PENDIENTES DEL " + fechaReferencia, null };
            string numero = Siguiente("RC", fechaEmision.Replace("-", ""));
            foreach (Documento b in boletas) b.Estado = "INFORMADO EN " + numero;
            return new object[] { 0, "RESUMEN DIARIO RECIBIDO CON " + boletas.Count + " DOCUMENTOS", numero };
        }

        /// <summary>Baja (RA) o reversion (RR) de un documento guardado: documento "TT-SERIE-N".</summary>
        static object[] Anular(string documento, string motivo, string prefijo, string estado, params string[] tipos)
        {
            Documento doc;
            if (!documentos.TryGetValue(ruc + "-" + documento, out doc)) return new object[] { 404, "DOCUMENTO NO ENCONTRADO: " + documento, null };
            if (!tipos.Contains(doc.Tipo) || doc.Serie.StartsWith("B")) return new object[] { 400, "EL DOCUMENTO " + documento + " NO ADMITE " + estado, null };
            if (doc.Estado != "ACEPTADO") return new object[] { 409, "EL DOCUMENTO " + documento + " ESTA " + doc.Estado, null };
            if (motivo == "") return new object[] { 400, "MOTIVO REQUERIDO", null };
            string numero = Siguiente(prefijo, DateTime.Now.ToString("yyyyMMdd"));
            doc.Estado = estado + " " + numero + ": " + motivo;
            return new object[] { 0, "COMUNICACION " + numero + " RECIBIDA", numero };
        }

        static object[] Estatus(string documento)
        {
            Documento doc;
            if (!documentos.TryGetValue(documento, out doc)) return new object[] { 404, "DOCUMENTO NO ENCONTRADO: " + documento, null };
            return new object[] { 0, doc.Estado, doc.Numeracion };
        }

        static object[] Descarga(string documento, string tipoArchivo)
        {
            Documento doc;
            if (!documentos.TryGetValue(documento, out doc)) return new object[] { 404, "DOCUMENTO NO ENCONTRADO: " + documento, null };
            byte[] archivo;
            if (tipoArchivo == "XML") archivo = Encoding.UTF8.GetBytes(doc.Xml);
            else if (tipoArchivo == "CDR") archivo = Cdr(documento, doc);
            else return new object[] { 400, "TIPO DE ARCHIVO NO VALIDO: " + tipoArchivo, null };
            return new object[] { 0, "ARCHIVO " + tipoArchivo + " DE " + doc.Numeracion, doc.Numeracion, Convert.ToBase64String(archivo) };
        }

        #endregion

        #region Documentos

        /// <summary>Asigna el correlativo (el dado, si no esta usado, o el siguiente de la serie), firma y guarda.</summary>
        static string Registrar(string tipo, string serie, string correlativo, string fecha, XmlElement contenido, out Documento doc)
        {
            doc = null;
            if (folios <= 0) return "SIN FOLIOS DISPONIBLES";
            string clave = tipo + "-" + serie;
            int ultimo, numero;
            correlativos.TryGetValue(clave, out ultimo);
            if (correlativo == "") numero = ultimo + 1;
            else if (!int.TryParse(correlativo, out numero) || numero <= 0) return "CORRELATIVO NO VALIDO: " + correlativo;
            if (documentos.ContainsKey(ruc + "-" + clave + "-" + numero)) return "DOCUMENTO YA REGISTRADO: " + clave + "-" + numero;
            correlativos[clave] = Math.Max(ultimo, numero);
            doc = new Documento { Tipo = tipo, Serie = serie, Numeracion = clave + "-" + numero, Fecha = fecha, Estado = "ACEPTADO" };
            doc.Xml = Firmar(doc, contenido);
            documentos[ruc + "-" + doc.Numeracion] = doc;
            folios--;
            return null;
        }

        static object[] Aceptado(Documento doc, string mensaje)
        {
            transacciones++;
            string crc = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(doc.Xml))).Replace("-", "");
            return new object[] { 0, mensaje, doc.Numeracion, null, crc, true, DateTime.Now.ToString("HH:mm:ss"), transacciones.ToString(), Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.Xml)) };
        }

        /// <summary>XML del comprobante con firma XML-DSig envuelta (DigestValue y SignatureValue sin prefijo).</summary>
        static string Firmar(Documento doc, XmlElement contenido)
        {
            XmlDocument x = new XmlDocument();
            XmlElement raiz = x.CreateElement("Comprobante");
            raiz.SetAttribute("ruc", ruc);
            raiz.SetAttribute("numeracion", doc.Numeracion);
            raiz.SetAttribute("fecha", doc.Fecha);
            raiz.AppendChild(x.ImportNode(contenido, true));
            x.AppendChild(raiz);
            SignedXml firma = new SignedXml(x) { SigningKey = llave };
            Reference referencia = new Reference("");
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            firma.AddReference(referencia);
            firma.ComputeSignature();
            raiz.AppendChild(x.ImportNode(firma.GetXml(), true));
            return x.OuterXml;
        }

        /// <summary>Constancia de recepcion: zip con R-{documento}.xml (ApplicationResponse).</summary>
        static byte[] Cdr(string documento, Documento doc)
        {
            string xml = "<ApplicationResponse xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\">" +
                "<cbc:ID>" + transacciones + "</cbc:ID><cbc:IssueDate>" + doc.Fecha + "</cbc:IssueDate>" +
                "<cac:DocumentResponse><cac:Response><cbc:ReferenceID>" + doc.Numeracion + "</cbc:ReferenceID><cbc:ResponseCode>0</cbc:ResponseCode>" +
                "<cbc:Description>El comprobante " + doc.Numeracion + " ha sido aceptado</cbc:Description></cac:Response></cac:DocumentResponse></ApplicationResponse>";
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("R-" + documento + ".xml").Open(), new UTF8Encoding(false)))
                w.Write(xml);
            return ms.ToArray();
        }

        static string Siguiente(string prefijo, string fecha)
        {
            int n;
            correlativos.TryGetValue(prefijo + fecha, out n);
            correlativos[prefijo + fecha] = ++n;
            return prefijo + "-" + fecha + "-" + n;
        }

        #endregion

        #region XML

        static XmlElement Hijo(XmlNode n, string nombre)
        {
            return n == null ? null : n.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == nombre);
        }

        static List<XmlElement> Hijos(XmlNode n)
        {
            return n == null ? new List<XmlElement>() : n.ChildNodes.OfType<XmlElement>().ToList();
        }

        static string Valor(XmlNode n, string nombre)
        {
            XmlElement e = Hijo(n, nombre);
            return e == null ? "" : e.InnerText.Trim();
        }

        static decimal Num(string s)
        {
            decimal v;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        /// <summary>Respuesta en la forma del contrato: {Op}Response/{Op}Result con los campos a: de PeruService.Response (los nulos como i:nil).</summary>
        static void Responder(HttpListenerContext ctx, string op, params object[] r)
        {
            StringBuilder sb = new StringBuilder("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>");
            sb.Append("<" + op + "Response xmlns=\"" + TEM + "\">");
            if (r.Length == 1) sb.Append("<" + op + "Result>" + r[0] + "</" + op + "Result>");
            else
            {
                sb.Append("<" + op + "Result xmlns:a=\"http://schemas.datacontract.org/2004/07/PeruService.Response\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">");
                string[] nombres = { "codigo", "mensaje", "numeracion", "archivo", "crc", "estatus", "hora", "idtransaccion", "xml" };
                for (int i = 0; i < r.Length; i++)
                    sb.Append(r[i] == null ? "<a:" + nombres[i] + " i:nil=\"true\"/>"
                        : "<a:" + nombres[i] + ">" + SecurityElement.Escape(r[i] is bool ? r[i].ToString().ToLower() : r[i].ToString()) + "</a:" + nombres[i] + ">");
                sb.Append("</" + op + "Result>");
            }
            sb.Append("</" + op + "Response></s:Body></s:Envelope>");
            Escribir(ctx, 200, sb.ToString());
        }

        static void Falla(HttpListenerContext ctx, string codigo, string mensaje)
        {
            Escribir(ctx, 500, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault xmlns:a=\"http://schemas.microsoft.com/ws/2005/05/addressing/none\">" +
                "<faultcode>" + codigo + "</faultcode><faultstring xml:lang=\"es-PE\">" + SecurityElement.Escape(mensaje) + "</faultstring></s:Fault></s:Body></s:Envelope>");
        }

        static void Escribir(HttpListenerContext ctx, int estado, string xml)
        {
            byte[] b = Encoding.UTF8.GetBytes(xml);
            ctx.Response.StatusCode = estado;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        #endregion
    }
}
