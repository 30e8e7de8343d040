/*
 * Checks reports kept in the ZeusFW_Reportes catalogue of a database built from reportes.sql. A
 * report is inserted with its FRX XML and button rows and opened through ZReporte by its code. It
 * is also published in versions that can be stepped back and forth, and every step is logged.
 * PublicFunctions.setConnection points the report code at the shared database, and Pantalla.Run
 * collects the windows each job opens so their texts can be asserted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using FastReport;
using Tests.Shared;
using Xunit;

namespace FRNetToVB6.Tests
{
    /// <summary>The report catalogue (ZeusFW_spReportes of 015_FRNetToVB6/db) through the SQL Server stand-in.</summary>
    public class CatalogoTests : IClassFixture<CatalogoTests.Servidor>
    {
        public sealed class Servidor : IDisposable
        {
            public readonly SqlServerStandIn Sql = new SqlServerStandIn("reportes", "015_FRNetToVB6/db/reportes.sql");
            public void Dispose() { Sql.Dispose(); }
        }

        private readonly string cadena;

        public CatalogoTests(Servidor servidor)
        {
            cadena = servidor.Sql.ConnectionString;
            // Set in every test instance before any ZReporte call, because ZReporte is given only
            // a report code and finds the database through this setting.
            PublicFunctions.setConnection(cadena);
        }

        private object Sql(string sql, params object[] valores) => SqlServerStandIn.Scalar(cadena, sql, valores);

        [Fact]
        public void CatalogueReport_OpensWithItsTitleXmlAndButtons()
        {
            // The same FRX that ReportesTests uses, stored in ds_xml with bt_from_xml set to 1.
            Sql("INSERT INTO ZeusFW_Reportes (ds_codigo, ds_titulo, ds_xml, bt_from_xml) VALUES (@p0, @p1, @p2, 1)", "VENTAS", "Ventas del catálogo", ReportesTests.Frx);
            // Two button rows for the code: PRINT checked and SAVE unchecked.
            Sql("INSERT INTO ZeusFW_ReportesBotones (ds_codigo, cd_boton, bt_checked) VALUES (@p0, 'PRINT', 1), (@p0, 'SAVE', 0)", "VENTAS");
            ZReporte reporte = null;
            var vistas = Pantalla.Run(() =>
            {
                reporte = new ZReporte("VENTAS");
                reporte.addValorParamRpt("Cliente", "Ana");
                // mostrarRpt opens the preview window, which Pantalla.Run captures and closes, so
                // the call returns.
                reporte.mostrarRpt();
            });
            string vista = Assert.Single(vistas);
            Assert.StartsWith("FrmReportes|Ventas del catálogo|", vista);
            Assert.Contains("Cliente: Ana", vista);
            // BotonesDeshabilitado is read after the run; the expected flags are Print and Find.
            Assert.Equal(PreviewButtons.Print | PreviewButtons.Find, reporte.BotonesDeshabilitado);
        }

        [Fact]
        public void Publish_KeepsVersionsToStepThroughAndLogsThem()
        {
            Sql("INSERT INTO ZeusFW_Reportes (ds_codigo, ds_titulo) VALUES (@p0, 'Publicado')", "PUB");
            string dir = Path.Combine(Path.GetTempPath(), "frnet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string v1 = Path.Combine(dir, "v1.frx"), v2 = Path.Combine(dir, "v2.frx"), enUso = null;
            File.WriteAllText(v1, ReportesTests.Frx.Replace("Text=\"Ventas\"", "Text=\"Versión 1\""));
            File.WriteAllText(v2, ReportesTests.Frx.Replace("Text=\"Ventas\"", "Text=\"Versión 2\""));
            var vistas = Pantalla.Run(() =>
            {
                // The two flags are kept for each version as bt_actualizar_estandar and
                // bt_actualizar_especial, as the log check at the end shows: true and false for
                // the first, false and true for the second.
                Assert.True(ZReporte.actualizarRptXML(new[] { "PUB", v1 }, true, false, "primera"));
                Assert.True(ZReporte.actualizarRptXML(new[] { "PUB", v2 }, false, true, "segunda"));
                // After two publishes, stepping back succeeds once and makes version 1 the one in
                // ds_xml, which the SELECT reads inside the run.
                Assert.True(ZReporte.getPreviousUpdate("PUB"));
                enUso = (string)Sql("SELECT ds_xml FROM ZeusFW_Reportes WHERE ds_codigo = @p0", "PUB");
                // A second step back finds no earlier version and returns false; the step forward
                // then succeeds once and fails once.
                Assert.False(ZReporte.getPreviousUpdate("PUB"));
                Assert.True(ZReporte.getNextUpdate("PUB"));
                Assert.False(ZReporte.getNextUpdate("PUB"));
            });
            Directory.Delete(dir, true);
            Assert.Contains("Versión 1", enUso);
            // Four windows are expected for the four step calls, each naming the version reached
            // or saying that none exists.
            Assert.Equal(4, vistas.Count);
            Assert.Contains("Numero: 1 de 2", vistas[0]);
            Assert.Contains("Login Usuario: sa", vistas[0]);
            Assert.Contains("No existe una actualización anterior", vistas[1]);
            Assert.Contains("Numero: 2 de 2", vistas[2]);
            Assert.Contains("No existe una actualizacion siguiente", vistas[3]);
            // listarLog returns versions newest first; after stepping back and forward again,
            // version 2 is the one marked in use.
            DataSet log = ZReporte.listarLog("PUB");
            Assert.Equal(new[] { "2 segunda False True 1", "1 primera True False 0" }, log.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ",
                r["num_actualizacion"], r["ds_observaciones"], r["bt_actualizar_estandar"], r["bt_actualizar_especial"], r["bt_en_uso"])));
        }
    }
}
