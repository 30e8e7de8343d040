/*
 * Renders a FastReport template to PDF from XML data. The public entry points get the XML text,
 * open the output file and pass both to Create. Create loads the XML into a DataSet, registers it
 * with the report, prepares the report, exports it through ExportToPdf and closes the stream. An
 * export error is wrapped twice, so its message ends in "c*Export Reporte, a*Export Reporte", or
 * the b* equivalent.
 */
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Utils;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace TellaVo._Code.General
{
    public class Helper_Reporte
    {
        /// <summary>
        /// With proceso REENVIO_EMAIL, ruta_xml already holds the XML itself; otherwise it is a
        /// file path read as UTF-8. File.Create overwrites an existing PDF. The inner exception's
        /// message is appended with no separator.
        /// </summary>
        public static void CreateReport(string ruta_pdf, string ruta_xml, string ruta_reporte, string proceso = "default")
        {
            try
            {
                Config.ReportSettings.ShowProgress = false;
                sw.Start();
                System.Xml.XmlReader xmlReader;
                if (proceso == "REENVIO_EMAIL")
                {
                    xmlReader = System.Xml.XmlReader.Create(new StringReader(ruta_xml));
                }
                else
                {
                    xmlReader = System.Xml.XmlReader.Create(new StringReader(System.IO.File.ReadAllText(ruta_xml, System.Text.Encoding.UTF8)));
                }
                var outStream = File.Create(ruta_pdf);
                Create(xmlReader, ruta_reporte, outStream, TimingAction);
            }
            catch (Exception e)
            {
                string message = e.Message;
                if (e.InnerException != null)
                    message += e.InnerException.Message;
                throw new ArgumentException(message + ", a*Export Reporte");
            }
        }

        /// <summary>
        /// Works like CreateReport, except ruta_xml is always XML content and never a path.
        /// </summary>
        public static void CreateReportSRI(string ruta_pdf, string ruta_xml, string ruta_reporte)
        {
            try
            {
                Config.ReportSettings.ShowProgress = false;
                sw.Start();
                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new StringReader(ruta_xml));
                var outStream = File.Create(ruta_pdf);
                Create(xmlReader, ruta_reporte, outStream, TimingAction);
            }
            catch (Exception e)
            {
                string message = e.Message;
                if (e.InnerException != null)
                    message += e.InnerException.Message;
                throw new ArgumentException(message + ", b*Export Reporte");
            }
        }


        public static readonly Stopwatch sw = new Stopwatch();

        public enum PdfTraceStageEnum
        {
            Pdf_1Create_FastReport_0DataSetReadXml = 0,
            Pdf_1Create_FastReport_1NewReport,
            Pdf_1Create_FastReport_2Load,
            Pdf_1Create_FastReport_3RegisterData,
            Pdf_1Create_FastReport_4Prepare,
            Pdf_1Create_FastReport_5Export,
            Pdf_1Create_6ToArray,
            Pdf_1Create_7NewPdfReader,
            Pdf_2Sign_0NewPdfReader,
            Pdf_2Sign_1CreateSignature,
            Pdf_2Sign_2Certificate_1GetCertChain,
            Pdf_2Sign_2Certificate_2GetKeyPair,
            Pdf_2Sign_3SignDetached,
            Pdf_2Sign_4ToArray
        }
        static void TimingAction(PdfTraceStageEnum stage)
        {
        }

        /// <summary>
        /// XmlReadMode.Auto infers tables and columns from the XML when it has no schema; Prepare
        /// then builds pages from the registered tables. The stream is closed here after export, so
        /// callers can't write to it afterwards.
        /// </summary>
        public static void Create(System.Xml.XmlReader xmlReader, string ruta_reporte, Stream outputStream, Action<PdfTraceStageEnum> timingAction = null)
        {
            DataSet data = new DataSet();

            //Xml_read
            data.ReadXml(xmlReader, XmlReadMode.Auto);

            Config.ReportSettings.ShowProgress = false;
            Config.ReportSettings.ShowPerformance = false;

            //Report
            using (Report report = new Report())
            {

                report.UseFileCache = true;

                //Report_Load
                report.Load(ruta_reporte);

                //Report_RegisterData
                report.RegisterData(data);

                //Report_Prepare
                report.Prepare();

                //Export_Pdf
                ExportToPdf(report, outputStream);

                //Report_outputStream
                outputStream.Close();
            }
        }

        /// <summary>
        /// Export failures get the c* tag. The PDFExport is disposed whether or not export
        /// succeeds.
        /// </summary>
        private static void ExportToPdf(Report fastreport, Stream outputStream)
        {
            using (PDFExport export = new PDFExport())
            {
                try
                {
                    fastreport.Export(export, outputStream);
                }
                catch (Exception e)
                {
                    string message = e.Message;
                    if (e.InnerException != null)
                        message += e.InnerException.Message;
                    throw new ArgumentException(message + ", c*Export Reporte");
                }
            }
        }
    }
}
