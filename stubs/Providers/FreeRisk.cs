// Stand-in for the FreeRisk (Ecuador) e-invoicing platform's SOAP services that 006's FreeRisk 1.0 provider calls
// (ProcesarPeticiones_FreeRiskEcuador): LoadsDocuments/publishDocument, DocumentsState/getDocumentsState and
// DownloadsDocuments/getDownloads, under /freerisk/pruebas/ and /freerisk/produccion/ (one store per environment).
// Every request must carry the WS-Security UsernameToken (PasswordText) of freerisk.usuario / freerisk.clave (defaults
// usuario / clave), else a SOAP fault. publishDocument opens the zip: an SRI voucher (read, access key checked by
// Ecuador.cs) issued by the company is stored and authorised (its access key is the authorisation number), a customer
// line (pipe-delimited, 17 fields) is registered; duplicates, bad keys and other issuers are refused with ResultCode 0.
// States and downloads (authorised XML, a one-page PDF, each zipped) are answered from what was stored.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Providers
{
    public class FreeRisk : IProveedor
    {
        private const string WSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string SERES = "http://ws.seres.com/wsdl/2013/06/01/";

        private sealed class Documento
        {
            public string Empresa, Numero, Clave, CodDoc, Receptor, Comprobante, Ambiente;
            public DateTime Emision, Autorizacion;
        }

        private static readonly Dictionary<string, List<Documento>> documentos = new Dictionary<string, List<Documento>>();
        private static readonly Dictionary<string, string> clientes = new Dictionary<string, string>();
        private static string usuario, clave;

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor("freerisk.usuario", "usuario");
            clave = rutas.Valor("freerisk.clave", "clave");
            rutas.Agregar("POST", "/freerisk/*", Atender);
        }

        private static string Texto(XmlNode nodo, string nombre)
        {
            XmlNode n = nodo == null ? null : nodo.SelectSingleNode(".//*[local-name()='" + nombre + "']");
            return n == null ? "" : n.InnerText.Trim();
        }

        private static void Atender(Peticion p, HttpListenerResponse r)
        {
            string[] partes = p.Ruta.Trim('/').Split('/');
            string ambiente = partes.Length > 1 ? partes[1].ToLowerInvariant() : "";
            var sobre = new XmlDocument();
            sobre.LoadXml(p.Cuerpo);
            XmlNode cabecera = sobre.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Header']/*[local-name()='Security' and namespace-uri()='" + WSSE + "']");
            XmlNode cuerpo = sobre.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Body']/*");
            XmlElement password = cabecera == null ? null : (XmlElement)cabecera.SelectSingleNode("*[local-name()='UsernameToken']/*[local-name()='Password']");
            if (password == null || Texto(cabecera, "Username") != usuario || password.InnerText != clave || !password.GetAttribute("Type").EndsWith("#PasswordText"))
            {
                Ecuador.Falla(r, "Client", "The security token could not be authenticated or authorized");
                return;
            }
            List<Documento> lista;
            if (!documentos.TryGetValue(ambiente, out lista)) documentos[ambiente] = lista = new List<Documento>();
            string url = "http://" + p.Http.Url.Authority + "/freerisk/" + ambiente + "/";
            string empresa = Texto(cuerpo, "TaxIdNumber");

            switch (cuerpo == null ? "" : cuerpo.LocalName)
            {
                case "LoadsDocument":
                    Ecuador.Responder(r, Resultado("GeneralResult", "LoadsDocuments", Publicar(cuerpo, empresa, ambiente, lista)));
                    break;
                case "DocumentsState":
                    Documento d = lista.FirstOrDefault(x => x.Empresa == empresa && (x.Numero == Texto(cuerpo, "DocId") || x.Clave == Texto(cuerpo, "DocId")) &&
                                                            (Texto(cuerpo, "DocType") == "" || x.CodDoc == Texto(cuerpo, "DocType")));
                    string estado = d == null ? "<ResultMessage>NO_ENC</ResultMessage><Observations>Documento " + Ecuador.Escapar(Texto(cuerpo, "DocId")) + " no encontrado</Observations>"
                        : "<ResultMessage>AUTOR</ResultMessage><Observations/><AuthorizationNumber>" + d.Clave + "</AuthorizationNumber><AccessCode>" + d.Clave +
                          "</AccessCode><Url>" + url + "documento/" + d.Numero + "</Url>";
                    Ecuador.Responder(r, Resultado("getDocumentsStateResponse", "DocumentsState", estado));
                    break;
                case "GetDocument":
                    Ecuador.Responder(r, Resultado("GeneralResult", "DownloadsDocuments", Descargas(cuerpo, empresa, lista)));
                    break;
                default:
                    Ecuador.Falla(r, "Client", "Operacion desconocida");
                    break;
            }
        }

        private static string General(int codigo, string mensaje, string observaciones)
        {
            return "<ResultCode>" + codigo + "</ResultCode><ResultMessage>" + Ecuador.Escapar(mensaje) + "</ResultMessage><Observations>" + Ecuador.Escapar(observaciones) + "</Observations>";
        }

        private static string Publicar(XmlNode cuerpo, string empresa, string ambiente, List<Documento> lista)
        {
            var respuestas = new List<string>();
            foreach (XmlNode archivo in cuerpo.SelectNodes(".//*[local-name()='DocumentList']"))
            {
                byte[] zip;
                try { zip = Convert.FromBase64String(Texto(archivo, "FileData")); }
                catch (FormatException) { return General(0, "Fichero no valido", Texto(archivo, "FileName")); }
                using (var z = new ZipArchive(new MemoryStream(zip)))
                    foreach (ZipArchiveEntry entrada in z.Entries)
                    {
                        string contenido;
                        using (var lector = new StreamReader(entrada.Open(), Encoding.UTF8)) contenido = lector.ReadToEnd();
                        if (!contenido.TrimStart().StartsWith("<"))
                        {
                            string[] campos = contenido.Split('|');
                            if (campos.Length != 17 || !campos[6].Contains("@")) return General(0, "Registro de cliente no valido", entrada.Name);
                            clientes[empresa + "|" + campos[5]] = contenido;
                            respuestas.Add("Cliente " + campos[5] + " registrado");
                            continue;
                        }
                        Comprobante c;
                        try { c = Ecuador.Leer(contenido); }
                        catch (ArgumentException ex) { return General(0, "Fichero no valido", entrada.Name + ": " + ex.Message); }
                        var xml = new XmlDocument();
                        xml.LoadXml(contenido);
                        var d = new Documento
                        {
                            Empresa = empresa, Clave = c.Clave, CodDoc = Texto(xml, "codDoc"), Comprobante = contenido, Autorizacion = DateTime.Now,
                            Numero = c.Numero, Ambiente = ambiente.ToUpperInvariant(), Receptor = Texto(xml, "identificacionComprador")
                        };
                        DateTime.TryParseExact(Texto(xml, "fechaEmision"), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d.Emision);
                        if (c.Ruc != empresa) return General(0, "El emisor " + c.Ruc + " no corresponde a la empresa " + empresa, entrada.Name);
                        if (lista.Any(x => x.Empresa == empresa && x.Numero == d.Numero && x.CodDoc == d.CodDoc)) return General(0, "Documento duplicado", d.Numero);
                        lista.Add(d);
                        respuestas.Add("Documento " + d.Numero + " autorizado");
                    }
            }
            return respuestas.Count == 0 ? General(0, "Sin documentos", "") : General(1, "Documento recibido correctamente", string.Join("; ", respuestas));
        }

        private static string Descargas(XmlNode cuerpo, string empresa, List<Documento> lista)
        {
            DateTime desde = XmlConvert.ToDateTime(Texto(cuerpo, "DocDateBeginning"), XmlDateTimeSerializationMode.Unspecified);
            DateTime hasta = XmlConvert.ToDateTime(Texto(cuerpo, "DocDateEnd"), XmlDateTimeSerializationMode.Unspecified);
            string id = Texto(cuerpo, "DocIdentification"), tipo = Texto(cuerpo, "DocType"), receptor = Texto(cuerpo.SelectSingleNode(".//*[local-name()='Receiver']"), "TaxIdNumber");
            var elegidos = lista.Where(d => d.Empresa == empresa && (id == "" || d.Numero == id || d.Clave == id) && (tipo == "" || d.CodDoc == tipo) &&
                                            (receptor == "" || d.Receptor == receptor) && d.Emision >= desde.Date && d.Emision <= hasta).ToList();
            var archivos = new StringBuilder();
            foreach (XmlNode t in cuerpo.SelectNodes(".//*[local-name()='TypeRequest']"))
                foreach (Documento d in elegidos)
                {
                    bool pdf = t.InnerText == "002";
                    string nombre = d.Numero + (pdf ? ".pdf" : "_1.xml");
                    byte[] datos = pdf ? Pdf("FACTURA " + d.Numero + " - AUTORIZACION " + d.Clave)
                        : Encoding.UTF8.GetBytes("<autorizacion><estado>AUTORIZADO</estado><numeroAutorizacion>" + d.Clave + "</numeroAutorizacion><fechaAutorizacion>" +
                                                 d.Autorizacion.ToString("yyyy-MM-ddTHH:mm:sszzz") + "</fechaAutorizacion><ambiente>" + d.Ambiente +
                                                 "</ambiente><comprobante><![CDATA[" + d.Comprobante + "]]></comprobante></autorizacion>");
                    var zip = new MemoryStream();
                    using (var z = new ZipArchive(zip, ZipArchiveMode.Create, true))
                    using (Stream s = z.CreateEntry(nombre).Open()) s.Write(datos, 0, datos.Length);
                    archivos.Append("<ResultantFileList><Type>" + Ecuador.Escapar(t.InnerText) + "</Type><FileName>" + d.Numero + ".zip</FileName><FileMimeType>application/zip</FileMimeType><FileData>" +
                                    Convert.ToBase64String(zip.ToArray()) + "</FileData></ResultantFileList>");
                }
            return elegidos.Count == 0 ? General(0, "No se encontraron documentos", "") : General(1, elegidos.Count + " documento(s)", "") + archivos;
        }

        /// <summary>A one-page PDF (Helvetica) showing one line of text.</summary>
        private static byte[] Pdf(string linea)
        {
            string contenido = "BT /F1 12 Tf 50 780 Td (" + linea.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET";
            var objetos = new[]
            {
                "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
                "<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Contents 4 0 R/Resources<</Font<</F1 5 0 R>>>>>>",
                "<</Length " + contenido.Length + ">>\nstream\n" + contenido + "\nendstream", "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var posiciones = new List<int>();
            for (int i = 0; i < objetos.Length; i++)
            {
                posiciones.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int pos in posiciones) pdf.Append(pos.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<</Size ").Append(objetos.Length + 1).Append("/Root 1 0 R>>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>The reply body: its root without a namespace (what Mono's client reads), its fields in the service's namespace.</summary>
        private static string Resultado(string raiz, string servicio, string campos)
        {
            XElement r = XElement.Parse("<" + raiz + ">" + campos + "</" + raiz + ">");
            XNamespace ns = SERES + servicio + "/";
            foreach (XElement e in r.Descendants()) e.Name = ns + e.Name.LocalName;
            return r.ToString(SaveOptions.DisableFormatting);
        }
    }
}
