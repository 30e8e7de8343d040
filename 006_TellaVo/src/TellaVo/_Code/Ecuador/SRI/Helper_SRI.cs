/*
 * Handles the file side of SRI electronic documents. Send posts a SOAP XML body over HTTP. The
 * other public methods turn a signed or authorized document XML into a PDF report that is either
 * emailed or returned as base64. TipoRecepcion, ReenvioCorreo and DescargarDocumento share one
 * pattern: validate the id, get the type code from it, create a scratch folder named after the id
 * under the ruta_pdf setting, and render the report picked by SelectReport into it. They then
 * either attach files one by one (tipoRecepcion "2") or zip the folder, and finally delete the
 * files before the folder itself. Attachments travel as "base64|extension" strings.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using TellaVo._Code.General;

namespace TellaVo._Code.Ecuador.SRI
{
    /// <summary>
    /// Holds no fields. Calls share only the files under the ruta_xml and ruta_pdf settings, plus
    /// the process-wide ServicePointManager flag set by Send.
    /// </summary>
    public class Helper_SRI
    {
        /// <summary>
        /// Posts requestXml as the raw body to Url and returns RestSharp's response. HTTP error
        /// statuses come back inside the response rather than as exceptions. The soapaction
        /// argument is not added to the request.
        /// </summary>
        public static IRestResponse Send(string requestXml, string soapaction, string Url)
        {
            try
            {
                // This is a global ServicePointManager setting, so it affects every later
                // HttpWebRequest in the process. With it off, the body is sent with the headers
                // instead of waiting for a 100-Continue reply.
                System.Net.ServicePointManager.Expect100Continue = false;
                var client = new RestClient(Url);

                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "text/xml;charset=UTF-8");
                request.AddHeader("Accept", "*/*");
                // With ParameterType.RequestBody the string is sent unchanged as the body. The
                // name "text/xml" acts as the body's content type.
                request.AddParameter("text/xml", requestXml, ParameterType.RequestBody);

                var response = client.Execute(request);
                return response;
            }
            catch (Exception ex)
            {
                // Callers receive an ArgumentException carrying only the original message. The
                // original exception type and stack trace are not passed on.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Recepción de documento una vez emitido y autorizado, para
        /// generar el pdf y enviar correo
        /// </summary>
        /// <param name="tipoRecepcion">Tipo de recepcion: 2 adjuntos por separado, otro valor adjuntos comprimidos en zip</param>
        /// <param name="strIdComprobante">Número de documento o nombre del documento sin extensión</param>
        /// <param name="email">correo electrónico</param>
        /// <param name="archivos">Lista de documentos generados en caso del WS</param>
        public static void TipoRecepcion(string tipoRecepcion, string strIdComprobante, string email, out List<string> archivos, string nodo = null, string Facturador = "default")
        {
            // Runs before the id is joined into any directory or file path below.
            ValidarIdComprobante(strIdComprobante);
            string documentType = "";
            string vurl = "";
            string strDirectorioPdf = "";
            string strDirectorioXMLFirmado = "";
            string strPDFFinal = "";
            string pdfFile64 = "";
            List<String> rpta2 = new List<string>();
            List<String> xmlFiles = new List<string>();
            List<String> pdfFiles = new List<string>();
            // Branch "2" mails the signed XML and the PDF as separate attachments. Any other value
            // mails a single zip of the scratch folder.
            if (tipoRecepcion == "2")
            {
                documentType = ProcesarPeticiones_SRI.TipoDocumento(strIdComprobante);
                vurl = ConfigurationManager.AppSettings["ruta_xml"];
                strDirectorioPdf = ConfigurationManager.AppSettings["ruta_pdf"];
                strDirectorioXMLFirmado = strDirectorioPdf + strIdComprobante;
                if (!Directory.Exists(strDirectorioXMLFirmado))
                {
                    Directory.CreateDirectory(strDirectorioXMLFirmado);
                }
                // Example with id "ABC" and type "FA": vurl becomes <ruta_xml>ABC.FA.xml and
                // vurlFirmado becomes <ruta_xml>ABC.FA.Firmado.xml. The path join assumes both
                // settings end with a path separator.
                vurl = vurl + strIdComprobante + "." + documentType + ".xml";
                string vurlFirmado = vurl.Replace(".xml", ".Firmado.xml");
                string xml_peticion = File.ReadAllText(vurlFirmado);
                strPDFFinal = strDirectorioXMLFirmado + "\\" + strIdComprobante + ".Firmado.xml";
                // File.Copy without the overwrite flag throws if the target exists, so any
                // leftover copy from an earlier run is removed first.
                if (File.Exists(strPDFFinal))
                {
                    File.Delete(strPDFFinal);
                }
                File.Copy(vurlFirmado, strPDFFinal);
                if (!string.IsNullOrEmpty(nodo))
                {
                    // Adds nodo to the unsigned XML and writes the result back under its own name
                    // in the ruta_xml folder. It does nothing if that XML already contains
                    // fechaAutorizacion.
                    AddChildSRI(nodo, vurl, strIdComprobante + "." + documentType + ".xml", ConfigurationManager.AppSettings["ruta_xml"], documentType);
                }
                var dir = new DirectoryInfo(ConfigurationManager.AppSettings["ruta_xml"]);
                string pdfFileType = "";
                // Every file in ruta_xml whose full path contains the id is returned through
                // archivos. Signed files get a trailing "|Firmado" tag; other files end with an
                // empty third field.
                foreach (FileInfo file in dir.GetFiles())
                {
                    string fullName = file.FullName;
                    string rpta1 = "";
                    if (fullName.Contains(strIdComprobante))
                    {
                        if (fullName.Contains("Firmado"))
                        {
                            rpta1 = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension + "|Firmado";
                        }
                        else
                        {
                            // Only the last non-signed match is kept. SelectReport uses it for the
                            // tourism-tax check, and it stays empty if no unsigned file matches.
                            pdfFileType = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension + "|";
                            rpta1 = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension + "|";
                        }
                        xmlFiles.Add(rpta1);
                    }
                }
                archivos = xmlFiles;

                strPDFFinal = strDirectorioXMLFirmado + "\\" + strIdComprobante + ".pdf";
                string reporte = SelectReport(documentType, pdfFileType);
                // Writes id.pdf into the scratch folder from the XML at vurl, using the template
                // under Reportes\SRI picked by SelectReport.
                Helper_Reporte.CreateReport(strPDFFinal, vurl, System.Web.HttpContext.Current.Server.MapPath("Reportes\\SRI\\" + reporte), "default");
                var dir2 = new DirectoryInfo(strDirectorioXMLFirmado);
                // At this point the folder holds the signed copy and the PDF. Both are attached as
                // "base64|ext".
                foreach (FileInfo file in dir2.GetFiles())
                {
                    string fullName = file.FullName;
                    string rpta1 = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension;
                    rpta2.Add(rpta1);
                }
                Clases.EmailService.Send("Notificación documento electrónico", email, rpta2, strIdComprobante, Facturador, xml_peticion, documentType);
                // Both files must go before Directory.Delete, which is non-recursive and throws on
                // a non-empty folder.
                File.Delete(strDirectorioXMLFirmado + "\\" + strIdComprobante + ".Firmado.xml");
                File.Delete(strPDFFinal);
                Directory.Delete(ConfigurationManager.AppSettings["ruta_pdf"] + strIdComprobante);
            }
            else
            {
                documentType = ProcesarPeticiones_SRI.TipoDocumento(strIdComprobante);
                vurl = ConfigurationManager.AppSettings["ruta_xml"];
                strDirectorioPdf = ConfigurationManager.AppSettings["ruta_pdf"];
                strDirectorioXMLFirmado = strDirectorioPdf + strIdComprobante;
                if (!Directory.Exists(strDirectorioXMLFirmado))
                {
                    Directory.CreateDirectory(strDirectorioXMLFirmado);
                }
                vurl = vurl + strIdComprobante + "." + documentType + ".xml";
                string vurlFirmado = vurl.Replace(".xml", ".Firmado.xml");
                var xml_peticion = File.ReadAllText(vurlFirmado);

                strPDFFinal = strDirectorioXMLFirmado + "\\" + strIdComprobante + ".Firmado.xml";
                if (File.Exists(strPDFFinal))
                {
                    File.Delete(strPDFFinal);
                }
                if (!string.IsNullOrEmpty(nodo))
                {
                    AddChildSRI(nodo, vurl, strIdComprobante + ".Firmado.xml", strDirectorioXMLFirmado, documentType);
                }
                var dir = new DirectoryInfo(strDirectorioXMLFirmado);
                foreach (FileInfo file in dir.GetFiles())
                {
                    string fullName = file.FullName;
                    if (fullName.Contains(strIdComprobante))
                    {
                        string rpta1 = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension;
                        xmlFiles.Add(rpta1);
                    }
                }

                // Builds archivos from ruta_xml with the same "base64|ext|" or
                // "base64|ext|Firmado" format as branch "2".
                var dir1 = new DirectoryInfo(ConfigurationManager.AppSettings["ruta_xml"]);
                string pdfFileForPDF = "";
                foreach (FileInfo file in dir1.GetFiles())
                {
                    string fullName = file.FullName;
                    string rpta1 = "";
                    if (fullName.Contains(strIdComprobante))
                    {
                        if (fullName.Contains("Firmado"))
                        {
                            rpta1 = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension + "|Firmado";
                        }
                        else
                        {
                            pdfFileForPDF = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension + "|";
                            rpta1 = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension + "|";
                        }
                        pdfFiles.Add(rpta1);
                    }
                }
                archivos = pdfFiles;
                // Puts the plain signed XML into the folder only when AddChildSRI did not already
                // write a file there.
                if (!File.Exists(strPDFFinal))
                {
                    File.Copy(vurlFirmado, strPDFFinal);
                }
                strPDFFinal = strDirectorioXMLFirmado + "\\" + strIdComprobante + ".pdf";
                string reporte = SelectReport(documentType, pdfFileForPDF);
                Helper_Reporte.CreateReport(strPDFFinal, vurl, System.Web.HttpContext.Current.Server.MapPath("Reportes\\SRI\\" + reporte), "default");
                // The zip sits next to the scratch folder, not inside it, so it does not include
                // itself. ZipFile.CreateFromDirectory throws if the destination exists, hence the
                // delete first.
                string zipFilePath = strDirectorioPdf + strIdComprobante + ".zip";
                if (File.Exists(zipFilePath))
                {
                    File.Delete(zipFilePath);
                }
                try
                {
                    ZipFile.CreateFromDirectory(strDirectorioXMLFirmado, zipFilePath);
                }
                catch (Exception ex)
                {

                }
                // The two folder files are removed before the zip is read and mailed. The zip
                // itself is deleted after sending, and the emptied folder last.
                File.Delete(strPDFFinal);
                File.Delete(strDirectorioXMLFirmado + "\\" + strIdComprobante + ".Firmado.xml");
                pdfFile64 = Convert.ToBase64String(File.ReadAllBytes(zipFilePath));
                rpta2.Add(pdfFile64 + "|.zip");
                Clases.EmailService.Send("Notificación documento electrónico", email, rpta2, strIdComprobante, Facturador, xml_peticion, documentType);
                File.Delete(zipFilePath);

                Directory.Delete(ConfigurationManager.AppSettings["ruta_pdf"] + strIdComprobante);
            }
        }

        /// <summary>
        /// Picks the report template path for a type code. xml_peticion is a "base64|ext|..."
        /// string; an empty string skips the XML check.
        /// </summary>
        public static string SelectReport(string tipoDocumento, string xml_peticion)
        {
            bool valTasaTurismo = false;
            if (xml_peticion != "")
            {
                // Only the first field is decoded. A plain base64 string with no '|' works too,
                // because Split then returns it whole.
                string[] datos_documento = xml_peticion.Split('|');
                xml_peticion = datos_documento[0];

                byte[] data = Convert.FromBase64String(xml_peticion);
                string decodedString = System.Text.Encoding.UTF8.GetString(data);
                Clases.ClsXMLFile v_xml_cargarXML = new Clases.ClsXMLFile(decodedString);

                // The invoice uses the hotel template only when some
                // factura/otrosRubrosTerceros/rubro/concepto node holds "TASA DE TURISMO".
                valTasaTurismo = v_xml_cargarXML.existValueInNodes("factura/otrosRubrosTerceros/rubro/concepto", "TASA DE TURISMO");
            }

            string reporte = "";
            // Any code not listed, RM included, returns an empty string. The caller then maps to
            // the Reportes\SRI folder itself.
            switch (tipoDocumento)
            {
                case "FA":
                    if (valTasaTurismo == false)
                        reporte = "Contabilidad_Factura\\FACTURA-UBL.frx";
                    else
                        reporte = "Hotel_Factura\\FACTURA-UBL.frx";
                    break;
                case "NC":
                    reporte = "Contabilidad_NotaCredito\\NC-UBL.frx";
                    break;
                case "LC":
                    reporte = "Contabilidad_LiquidacionCompra\\LC-UBL.frx";
                    break;
                case "CR":
                    reporte = "Contabilidad_Retencion\\CR-UBL.frx";
                    break;
            }
            return reporte;
        }

        /// <summary>
        /// Maps a type code to its XML root element name, or to an empty string for any other code.
        /// With an empty name the closing tag becomes "&lt;/&gt;".
        /// </summary>
        public static string GetRootNode(string tipoDocumento)
        {
            string rootNode = "";
            switch (tipoDocumento)
            {
                case "FA":
                    rootNode = "factura";
                    break;
                case "NC":
                    rootNode = "notaCredito";
                    break;
                case "LC":
                    rootNode = "liquidacionCompra";
                    break;
                case "RM":
                    rootNode = "guiaRemision";
                    break;
                case "CR":
                    rootNode = "comprobanteRetencion";
                    break;
            }

            return rootNode;
        }

        /// <summary>
        /// Adds nodo just before the document's closing root tag and writes the result as
        /// nombreArchivo in ruta. rutaXml is only read.
        /// </summary>
        public static void AddChildSRI(string nodo, string rutaXml, string nombreArchivo, string ruta, string tipoDocumento)
        {
            string rpta = "";
            string endString = string.Format("</{0}>", GetRootNode(tipoDocumento));

            var doc = new XmlDocument();
            // LoadXml throws on malformed nodo, so nothing is written unless nodo parses as XML.
            doc.LoadXml(nodo);

            rpta = File.ReadAllText(rutaXml);
            // A document that already contains fechaAutorizacion is left unchanged and no file is
            // written.
            if (!rpta.Contains("fechaAutorizacion"))
            {
                // Example for FA: "...</factura>" becomes "...<nodo></factura>". Replace changes
                // every occurrence of the closing tag.
                rpta = rpta.Replace(endString, nodo + endString);

                Universal.FacturadorUniversal.Helper_FacturadorUniversal.Escribir_archivoUTF(ruta, nombreArchivo, rpta);
            }
        }

        /// <summary>
        /// Re-sends the notification mail from XML passed in as base64, without reading ruta_xml.
        /// The out values are assigned only if the whole run finishes without an exception.
        /// </summary>
        public static void ReenvioCorreo(string tipoRecepcion, string strIdComprobante, string email, string xmlAutorizado, string xmlFirmado, string proceso, string facturador, out string code, out string estado)
        {
            ValidarIdComprobante(strIdComprobante);
            string documentType = "";
            string vurl = "";
            string strDirectorioPdf = "";
            string strDirectorioXMLFirmado = "";
            string strPDFFinal = "";
            string strXMLFinal = "";
            string pdfFile64 = "";
            List<String> rpta2 = new List<string>();
            List<String> xmlFiles = new List<string>();

            // Both inputs are decoded before any folder is created. Invalid base64 throws
            // FormatException and leaves the file system untouched.
            byte[] dataXMLAutorizado = Convert.FromBase64String(xmlAutorizado);
            string decodedxmlAutorizado = System.Text.Encoding.UTF8.GetString(dataXMLAutorizado);

            byte[] dataxmlFirmado = Convert.FromBase64String(xmlFirmado);
            string decodedxmlFirmado = System.Text.Encoding.UTF8.GetString(dataxmlFirmado);

            vurl = ConfigurationManager.AppSettings["ruta_xml"];
            strDirectorioPdf = ConfigurationManager.AppSettings["ruta_pdf"];

            if (tipoRecepcion == "2")
            {
                documentType = ProcesarPeticiones_SRI.TipoDocumento(strIdComprobante);
                strDirectorioXMLFirmado = strDirectorioPdf + strIdComprobante;
                if (!Directory.Exists(strDirectorioXMLFirmado))
                {
                    Directory.CreateDirectory(strDirectorioXMLFirmado);
                }
                strPDFFinal = strDirectorioXMLFirmado + "\\" + strIdComprobante + ".pdf";
                // xmlAutorizado is passed still in base64, as SelectReport expects. The report
                // itself is built from the decoded text.
                string reporte = SelectReport(documentType, xmlAutorizado);
                Helper_Reporte.CreateReport(strPDFFinal, decodedxmlAutorizado, System.Web.HttpContext.Current.Server.MapPath("Reportes\\SRI\\" + reporte), proceso);
                var dir2 = new DirectoryInfo(strDirectorioXMLFirmado);
                foreach (FileInfo file in dir2.GetFiles())
                {
                    string fullName = file.FullName;
                    string rpta1 = Convert.ToBase64String(File.ReadAllBytes(fullName)) + "|" + file.Extension;
                    rpta2.Add(rpta1);
                }
                // The signed XML is added after the folder listing, straight from its base64
                // input. The folder then holds only the PDF.
                rpta2.Add(xmlFirmado + "|.xml");
                Clases.EmailService.Send("Notificación documento electrónico", email, rpta2, strIdComprobante, facturador, decodedxmlFirmado, documentType);
                File.Delete(strPDFFinal);
                Directory.Delete(ConfigurationManager.AppSettings["ruta_pdf"] + strIdComprobante);

                code = "11";
                estado = "true";
            }
            else
            {
                documentType = ProcesarPeticiones_SRI.TipoDocumento(strIdComprobante);
                strDirectorioXMLFirmado = strDirectorioPdf + strIdComprobante;
                if (!Directory.Exists(strDirectorioXMLFirmado))
                {
                    Directory.CreateDirectory(strDirectorioXMLFirmado);
                }
                vurl = vurl + strIdComprobante + "." + documentType + ".xml";
                strXMLFinal = strDirectorioXMLFirmado + "\\" + strIdComprobante + ".xml";
                // The decoded signed XML is written as id.xml, so the zip holds it next to the
                // PDF.
                Universal.FacturadorUniversal.Helper_FacturadorUniversal.Escribir_archivoUTF(strDirectorioXMLFirmado, strIdComprobante + ".xml", decodedxmlFirmado);

                strPDFFinal = strDirectorioXMLFirmado + "\\" + strIdComprobante + ".pdf";
                string reporte = SelectReport(documentType, xmlAutorizado);
                Helper_Reporte.CreateReport(strPDFFinal, decodedxmlAutorizado, System.Web.HttpContext.Current.Server.MapPath("Reportes\\SRI\\" + reporte), proceso);
                // Same zip rules as in TipoRecepcion: it is built beside the folder, and any older
                // zip is removed first.
                string zipFilePath = strDirectorioPdf + strIdComprobante + ".zip";
                if (File.Exists(zipFilePath))
                {
                    File.Delete(zipFilePath);
                }

                try
                {
                    System.IO.Compression.ZipFile.CreateFromDirectory(strDirectorioXMLFirmado, zipFilePath);
                }
                catch (Exception ex)
                {

                }
                File.Delete(strPDFFinal);
                pdfFile64 = Convert.ToBase64String(File.ReadAllBytes(zipFilePath));
                rpta2.Add(pdfFile64 + "|.zip");
                Clases.EmailService.Send("Notificación documento electrónico", email, rpta2, strIdComprobante, facturador, decodedxmlFirmado, documentType);
                File.Delete(zipFilePath);
                // id.xml must be removed before the folder, since Directory.Delete needs an empty
                // directory.
                if (File.Exists(strXMLFinal))
                {
                    File.Delete(strXMLFinal);
                }
                Directory.Delete(ConfigurationManager.AppSettings["ruta_pdf"] + strIdComprobante);

                code = "11";
                estado = "true";
            }


        }

        /// <summary>
        /// Returns base64 content instead of mailing it. With "2" this is the PDF; otherwise it is
        /// a zip of the PDF and the signed XML.
        /// </summary>
        public static string DescargarDocumento(string tipoRecepcion, string strIdComprobante, string xmlAutorizado, string xmlFirmado, out string code, out string estado)
        {
            ValidarIdComprobante(strIdComprobante);
            string pdfFile64 = "";
            string documentType = "";
            string strDirectorioPdf = "";
            string strPDFFinal = "";
            string strXMLFinal = "";
            string strZIPFinal = "";
            string zipFilePath = "";
            string reporte = "";


            byte[] dataXMLAutorizado = Convert.FromBase64String(xmlAutorizado);
            string decodedxmlAutorizado = System.Text.Encoding.UTF8.GetString(dataXMLAutorizado);

            byte[] dataxmlFirmado = Convert.FromBase64String(xmlFirmado);
            string decodedxmlFirmado = System.Text.Encoding.UTF8.GetString(dataxmlFirmado);

            strDirectorioPdf = ConfigurationManager.AppSettings["ruta_pdf"];
            documentType = ProcesarPeticiones_SRI.TipoDocumento(strIdComprobante);
            // strPDFFinal holds the scratch folder path here. strXMLFinal holds the PDF path and
            // zipFilePath holds the report template path.
            strPDFFinal = strDirectorioPdf + strIdComprobante;

            if (!Directory.Exists(strPDFFinal))
            {
                Directory.CreateDirectory(strPDFFinal);
            }
            strXMLFinal = strPDFFinal + "\\" + strIdComprobante + ".pdf";

            reporte = SelectReport(documentType, xmlAutorizado);
            zipFilePath = System.Web.HttpContext.Current.Server.MapPath("Reportes\\SRI\\" + reporte);

            if (tipoRecepcion == "2")
            {
                // The folder was just created or reused and only the PDF is written into it. The
                // first listed file is therefore expected to be that PDF.
                Helper_Reporte.CreateReportSRI(strXMLFinal, decodedxmlAutorizado, zipFilePath);
                DirectoryInfo dir = new DirectoryInfo(strPDFFinal);
                FileInfo[] listDir = dir.GetFiles();
                // If the folder is empty, the method returns an empty string.
                if (listDir != null && listDir.Length > 0)
                {
                    var dir2 = listDir.First();
                    string fullName = dir2.FullName;
                    pdfFile64 = Convert.ToBase64String(File.ReadAllBytes(fullName));
                }
            }
            else
            {
                // Writes the signed XML so the zip carries both files.
                Universal.FacturadorUniversal.Helper_FacturadorUniversal.Escribir_archivoUTF(strPDFFinal, strIdComprobante + ".xml", decodedxmlFirmado);

                Helper_Reporte.CreateReportSRI(strXMLFinal, decodedxmlAutorizado, zipFilePath);
                strZIPFinal = strDirectorioPdf + strIdComprobante + ".zip";
                if (File.Exists(strZIPFinal))
                {
                    File.Delete(strZIPFinal);
                }

                try
                {
                    ZipFile.CreateFromDirectory(strPDFFinal, strZIPFinal);
                }
                catch (Exception ex)
                {

                }

                // The zip is read and deleted right away. Only the PDF and the folder remain for
                // the shared cleanup below.
                pdfFile64 = Convert.ToBase64String(File.ReadAllBytes(strZIPFinal));
                File.Delete(strZIPFinal);

                string strXMLDocumento = strPDFFinal + "\\" + strIdComprobante + ".xml";

                if (File.Exists(strXMLDocumento))
                {
                    File.Delete(strXMLDocumento);
                }
            }
            // This runs for both branches. The folder must hold nothing else at this point, or
            // Directory.Delete throws.
            File.Delete(strXMLFinal);
            Directory.Delete(strPDFFinal);

            // code and estado are set only on this path. They are "12" here, while ReenvioCorreo
            // uses "11".
            code = "12";
            estado = "true";
            return pdfFile64;
        }

        /// <summary>
        /// Throws when the id contains a character that Path.GetInvalidFileNameChars lists (path
        /// separators among them), or when it is made only of spaces and dots. Examples are ".."
        /// and " . ". Null or empty ids pass unchecked.
        /// </summary>
        private static void ValidarIdComprobante(string strIdComprobante)
        {
            if (!string.IsNullOrEmpty(strIdComprobante)
                && (strIdComprobante.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                    || strIdComprobante.Trim(' ', '.').Length == 0))
            {
                throw new ArgumentException("Identificador de comprobante no válido.");
            }
        }

        /// <summary>
        /// Returns the text of the last node in the list, cut to 16 characters with "T" replaced by
        /// a space. For example, "yyyy-MM-ddTHH:mm:ss..." becomes "yyyy-MM-dd HH:mm".
        /// </summary>
        public static string ObtenerFechaAutorizacion(XmlNodeList xmlaut)
        {
            string valorFecha = "";

            // Each node overwrites the previous value, so only the last node counts.
            for (int i = 0; i < xmlaut.Count; i++)
            {
                valorFecha = xmlaut[i].InnerText;
            }
            // An empty list or text shorter than 16 characters makes Substring throw
            // ArgumentOutOfRangeException.
            valorFecha = valorFecha.Substring(0, 16);
            valorFecha = valorFecha.Replace("T", " ");
            return valorFecha;
        }
    }
}
