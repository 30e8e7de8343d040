using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Text;
using Tests.Shared;
using Xunit;

namespace FRNetToVB6.Tests
{
    public class ReportesTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "frnet-" + Guid.NewGuid().ToString("N"));

        private const string Frx = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Report ScriptLanguage=""CSharp"">
  <Dictionary>
    <Parameter Name=""Cliente"" DataType=""System.String"" Expression=""&quot;Sin cliente&quot;""/>
    <Parameter Name=""Total"" DataType=""System.Decimal""/>
  </Dictionary>
  <ReportPage Name=""Page1"">
    <ReportTitleBand Name=""ReportTitle1"" Width=""718.2"" Height=""37.8"">
      <TextObject Name=""txtTitulo"" Width=""300"" Height=""18.9"" Text=""Ventas""/>
      <TextObject Name=""txtEmpresa"" Left=""300"" Width=""300"" Height=""18.9"" Text=""Empresa [IdEmpresa]""/>
    </ReportTitleBand>
    <DataBand Name=""Data1"" Width=""718.2"" Height=""18.9"">
      <TextObject Name=""txtCliente"" Width=""300"" Height=""18.9"" Text=""Cliente: [Cliente]""/>
      <TextObject Name=""txtTotal"" Left=""300"" Width=""100"" Height=""18.9"" Text=""Total [Total]"" HorzAlign=""Right""/>
    </DataBand>
  </ReportPage>
</Report>";

        public ReportesTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "ventas.frx"), Frx);
        }

        public void Dispose() { Directory.Delete(dir, true); }

        private string Pdf(string nombre) { return Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(dir, nombre))); }

        [Fact]
        public void ExportFromFileToPDF_WritesThePdfWithTheParameterValues()
        {
            General g = new General();
            var vistas = Pantalla.Run(() =>
            {
                g.ExportFromFileToPDF("Ventas", "ventas.frx", dir, false, Path.Combine(dir, "a.pdf"));
                g.ExportFromFileParamsToPDF("Ventas", "ventas.frx", dir, false, new object[] { "Cliente", "Total" }, new object[] { "Ana", 15 }, Path.Combine(dir, "b.pdf"));
            });
            Assert.Empty(vistas);
            Assert.StartsWith("%PDF", Pdf("a.pdf"));
            Assert.Contains("(Cliente: Sin cliente) Tj", Pdf("a.pdf"));
            Assert.Contains("(Cliente: Ana) Tj", Pdf("b.pdf"));
            Assert.Contains("(Total 15) Tj", Pdf("b.pdf"));
        }

        [Fact]
        public void RptFromParametroRptxml_ShowsTheReportWithTheXmlParameters()
        {
            var vistas = Pantalla.Run(() => new General().rptFromParametroRptxml("Ventas del día", true, Frx, "<P><Cliente>Luis</Cliente><Total>7</Total></P>"));
            string vista = Assert.Single(vistas);
            Assert.StartsWith("FrmReportes|Ventas del día|", vista);
            Assert.Contains("Cliente: Luis  Total 7", vista);
        }

        [Fact]
        public void GetArrayTextObjects_GivesNamesAndTexts()
        {
            string[,] objetos = new General().getArrayTextObjects(Path.Combine(dir, "ventas.frx"));
            Assert.Equal(new[] { "txtTitulo", "txtEmpresa", "txtCliente", "txtTotal" }, Enumerable.Range(0, 4).Select(i => objetos[0, i]));
            Assert.Equal("Cliente: [Cliente]", objetos[1, 2]);
            Assert.Equal(4, objetos.GetLength(1));
            Assert.Empty(new General().getArrayTextObjects(Path.Combine(dir, "no-existe.frx")));
        }

        /// <summary>Runs the job in external mode with a script that keeps its argument, and reads that XML back.</summary>
        private XElement Externo(General g, Action<General> trabajo)
        {
            string script = Path.Combine(dir, "externo.sh");
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$1\" > \"$(dirname \"$0\")/argumento.xml\"\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            g.ExternalCall = true;
            g.ExternalExePath = script;
            Assert.Empty(Pantalla.Run(() => trabajo(g)));
            Assert.True(g.ExternalProcessCreated.WaitForExit(10000));
            Assert.Equal(g.ExternalProcessCreated.Id, g.ExternalProcessIdCreated);
            return XElement.Parse(File.ReadAllText(Path.Combine(dir, "argumento.xml")).Replace("&quot;", "\""));
        }

        [Fact]
        public void ExternalCall_HandsTheReportXmlToTheExternalProgram()
        {
            General g = new General();
            g.setConnection("Server=127.0.0.1;Database=reportes");
            XElement xml = Externo(g, x => x.ExportFromFileParamsToPDF("Ventas", "ventas.frx", dir, false, new object[] { "Cliente", "Total" }, new object[] { "Ana", 15 }, "ventas.pdf"));
            Assert.Equal("Server=127.0.0.1;Database=reportes", (string)xml.Element("ConexionFRNet"));
            XElement ejecucion = xml.Element("ExecutionType");
            Assert.Equal("ExportFromFileParamsToPDF", (string)ejecucion.Attribute("ExecutionType"));
            XElement metodo = ejecucion.Element("ExportFromFileParamsToPDF");
            Assert.Equal("ventas.frx", (string)metodo.Element("ReportFileName"));
            Assert.Equal("ventas.pdf", (string)metodo.Element("ExportFileName"));
            Assert.Equal(new[] { "Cliente:CADENA:Ana", "Total:INT32:15" }, metodo.Element("Parameters").Elements().Select(p => p.Attribute("name").Value + ":" + p.Attribute("datatype").Value + ":" + p.Value));
            Assert.False(File.Exists(Path.Combine(dir, "ventas.pdf")));
        }

        [Fact]
        public void Settings_TakeEffectInTheNextReport()
        {
            General g = new General();
            g.AssignInjectionProperties(CodeInjectionType.Parameters, "sp_Filtro", "IdEmpresa", "");
            g.addSQLProcedureFilterReportGrid("EXEC p_ListarArticulos ParametroGuia,TipoGuia");
            g.addTextObjectLanguage("txtTitulo", "Sales");
            g.addButtonDisable(1);
            g.addButtonDisable(4);
            Assert.Empty(Pantalla.Run(() => g.ExportFromFileParamsToPDF("Ventas", "ventas.frx", dir, false, new object[] { "Cliente" }, new object[] { "Ana" }, Path.Combine(dir, "c.pdf"))));
            Assert.Contains("(Sales) Tj", Pdf("c.pdf"));
            Assert.Contains("(Empresa 0) Tj", Pdf("c.pdf"));

            XElement xml = Externo(g, x => x.rptFromFile("Ventas", "ventas.frx", dir, true));
            Assert.Equal("rptFromFile", (string)xml.Element("ExecutionType").Attribute("ExecutionType"));
            Assert.Equal("exec p_listararticulos parametroguia,tipoguia", (string)xml.Element("LstSQLProcedureFilterReportGrid").Element("SQLProcedureFilter"));
            Assert.Equal("Sales", (string)xml.Element("LstTextObjectLanguage").Elements("TextObject").Single(t => (string)t.Attribute("name") == "txtTitulo"));
            Assert.Equal(new[] { "Print", " Save" }, xml.Element("LstBotonesDesHabilitados").Elements("Boton").Select(b => b.Value));
            Assert.Equal(new[] { "Parameters", "sp_Filtro", "IdEmpresa", "" }, xml.Element("Injection").Elements().Select(e => e.Value));
        }

        [Fact]
        public void ParameterArraysOfDifferentLength_ShowAMessageAndRunNothing()
        {
            General g = new General();
            var vistas = Pantalla.Run(() => g.ExportFromFileParamsToPDF("Ventas", "ventas.frx", dir, false, new object[] { "Cliente", "Total" }, new object[] { "Ana" }, Path.Combine(dir, "d.pdf")));
            Assert.Contains("El tamaño del arreglo", Assert.Single(vistas));
            Assert.False(File.Exists(Path.Combine(dir, "d.pdf")));
        }

        [Fact]
        public void DesignerAndPublishScreens_Open()
        {
            General g = new General();
            var vistas = Pantalla.Run(() =>
            {
                g.showDesign(Path.Combine(dir, "ventas.frx"));
                g.showDesign(Path.Combine(dir, "no-existe.frx"));
                g.mostrarFrmReportes();
            });
            Assert.Equal(3, vistas.Count);
            Assert.Contains("TextObject txtCliente: Cliente: [Cliente]", vistas[0]);
            Assert.Contains("El archivo no existe", vistas[1]);
            Assert.StartsWith("FrmPublicarRpt|Publicar Reporte|", vistas[2]);
        }

        [Fact]
        public void EmailExport_ReachesTheSmtpServer()
        {
            int puerto = StandIn.FreePort();
            ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + puerto) { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["PYTHONUNBUFFERED"] = "1";
            using (Process smtp = Process.Start(psi))
            {
                try
                {
                    StandIn.WaitForPort(puerto);
                    ZReporte reporte = new ZReporte(dir, "ventas.frx", "Ventas");
                    reporte.addValorParamRpt("Cliente", "Eva");
                    reporte.EnviarCorreo = true;
                    reporte.SendMail_Server = "127.0.0.1";
                    reporte.SendMail_Port = puerto;
                    reporte.SendMail_From = "reportes@example.com";
                    reporte.SendMail_Recipient = "eva@example.com";
                    reporte.SendMail_Subjet = "Ventas del mes";
                    reporte.SendMail_Text = "Adjunto el reporte";
                    reporte.OcultarImpresionEnPantalla = true;
                    Assert.Empty(Pantalla.Run(() => reporte.mostrarRpt()));

                    StringBuilder recibido = new StringBuilder();
                    string linea;
                    while ((linea = smtp.StandardOutput.ReadLine()) != null && !linea.Contains("END MESSAGE")) recibido.AppendLine(linea);
                    string correo = recibido.ToString();
                    Assert.Contains("Subject: Ventas del mes", correo);
                    Assert.Contains("eva@example.com", correo);
                    Match adjunto = Regex.Match(correo, @"filename=.?ventas\.pdf.*?\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)", RegexOptions.Singleline);
                    Assert.True(adjunto.Success, correo);
                    string pdf = Encoding.GetEncoding(1252).GetString(Convert.FromBase64String(adjunto.Groups[1].Value));
                    Assert.Contains("(Cliente: Eva) Tj", pdf);
                }
                finally { smtp.Kill(); }
            }
        }
    }
}
