/*
 * Stores a document row from a Facture XML with Sp_DocumentoEmisionInsertar and reads it back with
 * Sp_DocumentoConsulta. Both are called by type and method name inside a site whose SQL port
 * points at a fresh SqlServerStandIn seeded from facturacion.sql. The nested using blocks dispose
 * the site before the database.
 */
using System;
using System.Data;
using Tests.Shared;
using TellaVo;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>Clases/Procedimientos in the site's ASP.NET domain, over the connection string of its Web.config, against the SQL Server stand-in.</summary>
    public class ProcedimientosTests
    {
        [Fact]
        public void DocumentoEmision_SeGuardaDesdeSuXmlYSeConsultaSuEstado()
        {
            using (var sql = new SqlServerStandIn("ZenrilinFacturacionElectronica", "006_TellaVo/db/facturacion.sql"))
            using (var sitio = new AspNetHost(sql: sql.Port))
            {
                var request = new SoapRequest
                {
                    Xml_peticion = "<Facture><documento><encabezado><emisor numero_identificacion=\"900123\"/><clasificacion tipo_documento_equivalente=\"01\"/>" +
                                   "<numero_documento numeracion_prefijo=\"SETP\" numeracion_erp=\"990001\"/></encabezado></documento></Facture>",
                    Xml_parametros_adicionales = "<parametros_adicionales/>"
                };
                // The insert's return value is ignored; the lookup below is what checks it.
                sitio.Run<object>("TellaVo.Clases.Procedimientos", "Sp_DocumentoEmisionInsertar", request);
                // Lookup key: the issuer id, tipo_documento_equivalente, and the prefix joined
                // with the ERP number ("SETP" + "990001").
                DataTable dt = sitio.Run<DataTable>("TellaVo.Clases.Procedimientos", "Sp_DocumentoConsulta", "900123", "01", "SETP990001");

                Assert.Equal(1, dt.Rows.Count);
                // A freshly inserted row is not yet emitted, has an empty ErrorMessage and a
                // FechaRegistro within the last hour.
                Assert.Equal("0", dt.Rows[0]["Emitido"]);
                Assert.Equal("", dt.Rows[0]["ErrorMessage"]);
                Assert.True((DateTime)dt.Rows[0]["FechaRegistro"] > DateTime.Now.AddHours(-1));
                // A number that was never stored yields an empty table, not an error.
                Assert.Empty(sitio.Run<DataTable>("TellaVo.Clases.Procedimientos", "Sp_DocumentoConsulta", "900123", "01", "SETP990002").Rows);
            }
        }
    }
}
