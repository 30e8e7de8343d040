// Stand-in for the FastReport .NET exports the code names. PDF is drawn with PDFsharp (text at each object's place,
// uncompressed content so the text can be read back); CSV, text, HTML and XML are plain files of the prepared text.
// The office, DBF, image, MHT and RTF formats are not written by this stand-in and say so. EmailExport sends the
// exported report through System.Net.Mail to the SMTP server the caller configures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace FastReport.Export
{
    public abstract class ExportBase : IDisposable
    {
        internal abstract string Extension { get; }
        internal abstract void Exportar(Report reporte, Stream salida);
        public void Dispose() { }

        internal static void Escribir(Stream salida, string texto)
        {
            byte[] b = new UTF8Encoding(false).GetBytes(texto);
            salida.Write(b, 0, b.Length);
        }
    }

    /// <summary>A format this stand-in does not write.</summary>
    public abstract class ExportacionNoDisponible : ExportBase
    {
        internal override string Extension { get { return ".bin"; } }
        internal override void Exportar(Report reporte, Stream salida)
        {
            throw new NotSupportedException(GetType().Name + ": formato no disponible en el sustituto de FastReport.");
        }
    }
}

namespace FastReport.Export.Text
{
    public class TextExport : ExportBase
    {
        internal override string Extension { get { return ".txt"; } }
        internal override void Exportar(Report reporte, Stream salida) { Escribir(salida, reporte.Texto() + "\r\n"); }
    }
}

namespace FastReport.Export.Csv
{
    public class CSVExport : ExportBase
    {
        internal override string Extension { get { return ".csv"; } }
        internal override void Exportar(Report reporte, Stream salida)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var f in reporte.Filas())
                sb.Append(string.Join(";", f.Select(o => "\"" + o.Texto.Replace("\"", "\"\"") + "\""))).Append("\r\n");
            Escribir(salida, sb.ToString());
        }
    }
}

namespace FastReport.Export.Html
{
    public class HTMLExport : ExportBase
    {
        internal override string Extension { get { return ".html"; } }
        internal override void Exportar(Report reporte, Stream salida)
        {
            // Only the text of each row goes out, as one table cell per object, while FastReport
            // .NET's HTML export reproduces the laid-out page with its positions and styles.
            XElement tabla = new XElement("table", reporte.Filas().Select(f => new XElement("tr", f.Select(o => new XElement("td", o.Texto)))));
            Escribir(salida, "<!DOCTYPE html>\r\n" + new XElement("html", new XElement("body", tabla)).ToString());
        }
    }
}

namespace FastReport.Export.Xml
{
    public class XMLExport : ExportBase
    {
        internal override string Extension { get { return ".xml"; } }
        internal override void Exportar(Report reporte, Stream salida)
        {
            XElement raiz = new XElement("Report", reporte.Preparadas.Select(p => new XElement("Page",
                p.Objetos.GroupBy(o => o.Fila).Select(g => new XElement("Band", g.Select(o => new XElement("Text", new XAttribute("Name", o.Nombre), o.Texto)))))));
            Escribir(salida, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + raiz.ToString());
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        /// <summary>
        /// Stored but never read in this stub; in FastReport .NET this flag decides whether the
        /// fonts used are embedded in the PDF.
        /// </summary>
        public bool EmbeddingFonts { get; set; }
        internal override string Extension { get { return ".pdf"; } }

        internal override void Exportar(Report reporte, Stream salida)
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FuentesDelSistema();
            PdfDocument doc = new PdfDocument();
            doc.Options.CompressContentStreams = false;
            doc.Info.Title = reporte.FileName ?? "";
            XPdfFontOptions opciones = new XPdfFontOptions(PdfFontEncoding.WinAnsi);
            foreach (PaginaPreparada p in reporte.Preparadas)
            {
                PdfPage pagina = doc.AddPage();
                pagina.Width = XUnit.FromPoint(p.Ancho * 0.75);
                pagina.Height = XUnit.FromPoint(p.Alto * 0.75);
                using (XGraphics g = XGraphics.FromPdfPage(pagina))
                {
                    foreach (ObjetoPreparado o in p.Objetos)
                    {
                        // Each object is drawn in regular black Arial at its own size here, and
                        // FuentesDelSistema maps every family to one sans face, while FastReport
                        // .NET's PDF export keeps each object's font, style and colour.
                        XFont fuente = new XFont("Arial", o.Fuente, XFontStyleEx.Regular, opciones);
                        XStringFormat formato = o.Alineacion == HorzAlign.Right ? XStringFormats.TopRight : o.Alineacion == HorzAlign.Center ? XStringFormats.TopCenter : XStringFormats.TopLeft;
                        XRect caja = new XRect(o.X * 0.75, o.Y * 0.75, Math.Max(o.Ancho, 1) * 0.75, Math.Max(o.Alto, 1) * 0.75);
                        g.DrawString(o.Texto, fuente, XBrushes.Black, caja, formato);
                    }
                }
            }
            if (doc.PageCount == 0) doc.AddPage();
            doc.Save(salida, false);
        }
    }

    /// <summary>Gives PDFsharp a sans-serif TrueType font of the system for every family the report names.</summary>
    internal class FuentesDelSistema : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) { return new FontResolverInfo("sans"); }

        public byte[] GetFont(string faceName)
        {
            string[] carpetas = { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts" };
            string[] nombres = { "arial.ttf", "DejaVuSans.ttf", "LiberationSans-Regular.ttf" };
            foreach (string carpeta in carpetas.Where(c => !string.IsNullOrEmpty(c) && Directory.Exists(c)))
                foreach (string nombre in nombres)
                {
                    string ruta = Directory.EnumerateFiles(carpeta, "*.ttf", SearchOption.AllDirectories)
                        .FirstOrDefault(f => string.Equals(Path.GetFileName(f), nombre, StringComparison.OrdinalIgnoreCase));
                    if (ruta != null) return File.ReadAllBytes(ruta);
                }
            throw new FileNotFoundException("No TrueType font (arial.ttf, DejaVuSans.ttf) found for the PDF export.");
        }
    }
}

namespace FastReport.Export.Dbf { public class DBFExport : ExportacionNoDisponible { } }
namespace FastReport.Export.Image { public class ImageExport : ExportacionNoDisponible { } }
namespace FastReport.Export.Mht { public class MHTExport : ExportacionNoDisponible { } }
namespace FastReport.Export.RichText { public class RTFExport : ExportacionNoDisponible { } }
namespace FastReport.Export.Odf
{
    public class ODFExport : ExportacionNoDisponible { }
    public class ODSExport : ExportacionNoDisponible { }
    public class ODTExport : ExportacionNoDisponible { }
}
namespace FastReport.Export.OoXML
{
    public class PowerPoint2007Export : ExportacionNoDisponible { }
    public class Excel2007Export : ExportacionNoDisponible { }
    public class Word2007Export : ExportacionNoDisponible { }
}

namespace FastReport.Export.Email
{
    /// <summary>The sender's SMTP account.</summary>
    public class EmailSettings
    {
        public EmailSettings() { Port = 25; }
        public string Address { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool EnableSSL { get; set; }
    }

    public class EmailExport
    {
        public EmailExport() { Account = new EmailSettings(); }
        public EmailSettings Account { get; private set; }
        public string Address { get; set; }
        public string[] CC { get; set; }
        public string Subject { get; set; }
        public string MessageBody { get; set; }
        /// <summary>The format of the attachment; PDF when none is given.</summary>
        public ExportBase Export { get; set; }

        public void SendEmail(Report report)
        {
            ExportBase export = Export ?? new Pdf.PDFExport();
            using (MailMessage correo = new MailMessage(Account.Address, Address))
            using (SmtpClient smtp = new SmtpClient(Account.Host, Account.Port))
            {
                if (CC != null) foreach (string cc in CC.Where(c => !string.IsNullOrEmpty(c))) correo.CC.Add(cc);
                correo.Subject = Subject ?? "";
                correo.Body = MessageBody ?? "";
                MemoryStream adjunto = new MemoryStream();
                report.Export(export, adjunto);
                adjunto.Position = 0;
                correo.Attachments.Add(new Attachment(adjunto, Path.GetFileNameWithoutExtension(report.FileName ?? "Report") + export.Extension));
                smtp.EnableSsl = Account.EnableSSL;
                if (!string.IsNullOrEmpty(Account.UserName)) smtp.Credentials = new NetworkCredential(Account.UserName, Account.Password);
                smtp.Send(correo);
            }
        }
    }
}
