/*
 * Exercises Facturacion and Class1 against a local PeruService.exe process, one per test instance,
 * so folios and correlatives start fresh in every test. The constructor points the connector's
 * service URL at that process's port, creates a temp folder and logs in. Dispose stops the process
 * and deletes the folder. Txt writes the pipe-separated input files the tests send. Results are
 * compared as code|message|identifier strings, or as bare error texts when nothing reaches the
 * service.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using Tests.Shared;
using Xunit;

namespace ConectorBase21.Tests
{
    /// <summary>Facturacion against the PeruService stand-in; the proxy's URL is the connector's setting, set here in memory.</summary>
    public class FacturacionTests : IDisposable
    {
        const string Ruc = "20100000001";
        /// <summary>
        /// The arguments after p are the RUC, the user and password that Credenciales sends, and
        /// 10, which matches the folio count a fresh FoliosRestantes reports.
        /// </summary>
        private readonly StandIn servicio = new StandIn("PeruService.exe", p => p + " " + Ruc + " erp secreto 10");
        /// <summary>
        /// The GUID gives each test instance its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cb21" + Guid.NewGuid().ToString("N"));
        private readonly Facturacion f;

        public FacturacionTests()
        {
            // The Settings class is reached by reflection from Facturacion's assembly, and its
            // Default instance is changed in memory before the Facturacion instance is created and
            // logs in.
            var settings = (ApplicationSettingsBase)typeof(Facturacion).Assembly.GetType("ConectorBase21.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["ConectorBase21_PeruService_Service"] = "http://127.0.0.1:" + servicio.Port + "/Service.svc";
            Directory.CreateDirectory(dir);
            f = new Facturacion();
            // A constructor that throws leaves no object for xUnit to dispose, so it stops the
            // process and deletes the folder itself before rethrowing.
            try { f.Credenciales(Ruc, "erp", "secreto"); }
            catch { Dispose(); throw; }
        }

        public void Dispose() { servicio.Dispose(); Directory.Delete(dir, true); }

        /// <summary>Writes a TXT document with one item (cantidad x unitario, IGV 18%) and returns its path; each file gets its
        /// own name.</summary>
        private string Txt(string tipo, string numero, string fecha = "2024-01-15", decimal cantidad = 2, decimal unitario = 50, string igvTotal = null)
        {
            // With the defaults, 2 x 50 gives vv = 100 and igv = 18, so TOT carries 118 and PLU a
            // unit price with IGV of 59.
            decimal vv = cantidad * unitario, igv = vv * 0.18m;
            // The GUID keeps two files for the same tipo and numero from overwriting each other.
            string path = Path.Combine(dir, Ruc + "-" + tipo + "-" + numero + "-" + Guid.NewGuid().ToString("N") + ".txt");
            // FormattableString.Invariant writes decimals with '.' in any culture. REC changes
            // with tipo: "03" gets "1/..." and the others "6/...". igvTotal, when given, replaces
            // only the IGV in TOT, so a test can make it disagree with the items.
            File.WriteAllLines(path, new[] {
                "EMI|" + Ruc + "|Comercial|LIMA|Av. Uno 1|Centro|Lima|Lima|Lima|PE|150101|CAJA1|",
                "REC|" + (tipo == "03" ? "1/44556677" : "6/20600000002") + "|Cliente|Jr. Dos 2|Lima|Lima|Lima|PE|150101|999|S|c@x.pe|",
                "COM|" + fecha + " 10:30:00|" + tipo + "|" + numero + "|0101|" + fecha + "|",
                FormattableString.Invariant($"PLU|1|P001|||NIU|Producto|{cantidad}|{unitario}|0|{unitario * 1.18m}|{vv}||{igv}|"),
                FormattableString.Invariant($"PLU-G|18.00|10|{igv}|{vv}|"),
                FormattableString.Invariant($"TOT|0|0|{vv}|0|{igvTotal ?? igv.ToString(CultureInfo.InvariantCulture)}|0|0|{igv}|0|0|{vv + igv}|{vv + igv}|"),
                FormattableString.Invariant($"TOT-S|{vv}|0|0|0|0|0|0|0|") });
            return path;
        }

        [Fact]
        public void Credenciales_RechazadasNoEnvian()
        {
            Facturacion otra = new Facturacion();
            otra.Credenciales(Ruc, "erp", "otra-clave");
            // The second instance's rejected credentials give a bare error. f still reports 10
            // folios, so the rejected send used none.
            Assert.Equal("ERROR CREDENCIALES NO VALIDAS", otra.FacturaBoleta(Txt("01", "F001")));
            Assert.Equal("ERROR CREDENCIALES NO VALIDAS", otra.FoliosRestantes());
            Assert.Equal("0|FOLIOS RESTANTES: 10|10", f.FoliosRestantes());
        }

        [Fact]
        public void FacturaBoleta_FacturaYBoleta_SonNumeradas()
        {
            // A numero without a correlative gets the next one (F001-1, then F001-2); "B001-7"
            // keeps its 7.
            Assert.Equal("0|EL COMPROBANTE F001-1 HA SIDO ACEPTADO|01-F001-1", f.FacturaBoleta(Txt("01", "F001")));
            Assert.Equal("0|EL COMPROBANTE F001-2 HA SIDO ACEPTADO|01-F001-2", f.FacturaBoleta(Txt("01", "F001", cantidad: 3, unitario: 12.5m)));
            Assert.Equal("0|EL COMPROBANTE B001-7 HA SIDO ACEPTADO|03-B001-7", f.FacturaBoleta(Txt("03", "B001-7")));
        }

        [Fact]
        public void FacturaBoleta_DocumentosRechazados()
        {
            // igvTotal 17.00 against an item IGV of 18.00 is refused with code 400.
            Assert.Equal("400|EL TOTAL IGV NO ES LA SUMA DEL IGV DE LOS ITEMS (18.00)|", f.FacturaBoleta(Txt("01", "F001", igvTotal: "17.00")));
            Assert.Equal("400|SERIE NO VALIDA PARA EL TIPO 03: F001|", f.FacturaBoleta(Txt("03", "F001")));
            // The first send registers F002-5, so the second is refused with 409.
            f.FacturaBoleta(Txt("01", "F002-5"));
            Assert.Equal("409|DOCUMENTO YA REGISTRADO: 01-F002-5|", f.FacturaBoleta(Txt("01", "F002-5")));
            string path = Txt("01", "F003");
            // The extra EMI line lacks fields. The service's message comes back after the "ERROR
            // AL CONSUMIR EL SERVICIO" prefix.
            File.AppendAllText(path, "EMI|" + Ruc + "|sin campos|\n");
            Assert.Equal("ERROR AL CONSUMIR EL SERVICIO: Identificador EMI no cuenta con los campos requeridos", f.FacturaBoleta(path));
        }

        [Fact]
        public void FacturaBoleta_TipoDeArchivoNoPermitido()
        {
            // Type 09 is refused without a call to the service, and the folio count stays at 10.
            Assert.Equal("ERROR DOCUMENTO NO PERMITIDO", f.FacturaBoleta(Txt("09", "T001")));
            Assert.Equal("0|FOLIOS RESTANTES: 10|10", f.FoliosRestantes());
        }

        [Fact]
        public void ResumenBoletas_InformaLasBoletasDelDia()
        {
            f.FacturaBoleta(Txt("03", "B001"));
            f.FacturaBoleta(Txt("03", "B001"));
            f.FacturaBoleta(Txt("03", "B001", fecha: "2024-01-16"));
            f.FacturaBoleta(Txt("01", "F001"));
            // The two sends on the 15th become B001-1 and B001-2, the one on the 16th becomes
            // B001-3, and the factura is left out. That gives 2 documents in RC-20240116-1.
            Assert.Equal("0|RESUMEN DIARIO RECIBIDO CON 2 DOCUMENTOS|RC-20240116-1", f.ResumenBoletas("2024-01-16", "2024-01-15"));
            Assert.Equal("0|INFORMADO EN RC-20240116-1|03-B001-2", f.DocumentStatus(Ruc + "-03-B001-2"));
            Assert.Equal("0|ACEPTADO|03-B001-3", f.DocumentStatus(Ruc + "-03-B001-3"));
            // Both boletas of the 15th are already informed, so a second summary finds none.
            Assert.Equal("404|NO HAY BOLETAS PENDIENTES DEL 2024-01-15|", f.ResumenBoletas("2024-01-16", "2024-01-15"));
        }

        [Fact]
        public void ComunicacionBaja_DaDeBajaUnaFacturaEnviada()
        {
            f.FacturaBoleta(Txt("01", "F001"));
            f.FacturaBoleta(Txt("03", "B001"));
            // The RA identifier is the third pipe field. Its date part is not fixed, so it is
            // checked with a pattern.
            string ra = f.ComunicacionBaja("01-F001-1", "ERROR EN RUC").Split('|')[2];
            Assert.Matches(@"^RA-\d{8}-1$", ra);
            Assert.Equal("0|BAJA " + ra + ": ERROR EN RUC|01-F001-1", f.DocumentStatus(Ruc + "-01-F001-1"));
            Assert.Equal("409|EL DOCUMENTO 01-F001-1 ESTA BAJA " + ra + ": ERROR EN RUC|", f.ComunicacionBaja("01-F001-1", "OTRA"));
            Assert.Equal("400|EL DOCUMENTO 03-B001-1 NO ADMITE BAJA|", f.ComunicacionBaja("03-B001-1", "ERROR"));
            Assert.Equal("404|DOCUMENTO NO ENCONTRADO: 01-F001-9|", f.ComunicacionBaja("01-F001-9", "ERROR"));
        }

        [Fact]
        public void ReversionComprobantes_RevierteUnaRetencionEnviada()
        {
            // PercepcionRetencion takes raw bytes of a single pipe line rather than a file path.
            Assert.Equal("0|EL COMPROBANTE 20-R001-1 HA SIDO ACEPTADO|20-R001-1", f.PercepcionRetencion(Encoding.UTF8.GetBytes("20|R001|2024-01-15|20600000002|100.00|\n")));
            string rr = f.ReversionComprobantes("20-R001-1", "RETENCION DUPLICADA").Split('|')[2];
            Assert.Matches(@"^RR-\d{8}-1$", rr);
            Assert.Equal("0|REVERTIDO " + rr + ": RETENCION DUPLICADA|20-R001-1", f.DocumentStatus(Ruc + "-20-R001-1"));
            f.FacturaBoleta(Txt("01", "F001"));
            Assert.Equal("400|EL DOCUMENTO 01-F001-1 NO ADMITE REVERTIDO|", f.ReversionComprobantes("01-F001-1", "ERROR"));
        }

        [Fact]
        public void DocumentStatus_EnviadoYDesconocido()
        {
            f.FacturaBoleta(Txt("01", "F001"));
            Assert.Equal("0|ACEPTADO|01-F001-1", f.DocumentStatus(Ruc + "-01-F001-1"));
            Assert.Equal("404|DOCUMENTO NO ENCONTRADO: " + Ruc + "-01-F001-2|", f.DocumentStatus(Ruc + "-01-F001-2"));
        }

        [Fact]
        public void DescargaArchivos_XmlFirmadoYCdr()
        {
            // 4 x 25 = 100, which the downloaded XML must show in valorVentaItemQxBI.
            f.FacturaBoleta(Txt("01", "F001", cantidad: 4, unitario: 25));
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(f.DescargaArchivos(Ruc + "-01-F001-1", "XML"))));
            Assert.Equal("01-F001-1", xml.DocumentElement.GetAttribute("numeracion"));
            Assert.Equal("100", xml.GetElementsByTagName("valorVentaItemQxBI")[0].InnerText);
            Assert.Single(xml.GetElementsByTagName("SignatureValue"));
            // The CDR comes as Base64 of a zip whose entry is named
            // R-RUC-tipo-serie-correlativo.xml.
            using (ZipArchive zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(f.DescargaArchivos(Ruc + "-01-F001-1", "CDR")))))
                Assert.Contains("<cbc:ResponseCode>0</cbc:ResponseCode>", new StreamReader(zip.GetEntry("R-" + Ruc + "-01-F001-1.xml").Open()).ReadToEnd());
            Assert.Equal("400|TIPO DE ARCHIVO NO VALIDO: PDF|", f.DescargaArchivos(Ruc + "-01-F001-1", "PDF"));
        }

        [Fact]
        public void Enviar_DosArchivosConLaMismaInstancia_LeeElSegundoEntero()
        {
            // One reader reads two files. After the second, it must hold only that file's single
            // item, with cantidad 3.
            Class1 lector = new Class1();
            lector.Enviar(Txt("01", "F001"));
            lector.Enviar(Txt("01", "F001", cantidad: 3, unitario: 12.5m));
            Producto producto = Assert.Single(lector.getDocumento().producto);
            Assert.Equal("3", producto.cantidad);
            Assert.NotNull(producto.IGV);
        }

        [Fact]
        public void Enviar_Percepcion_GuardaSuCodigoYSuMonto()
        {
            string path = Txt("01", "F001");
            // In the PER line, the first field is read as the codigo and the fourth as the monto.
            File.AppendAllText(path, "PER|51|118.00|2.00|2.36|\n");
            Class1 lector = new Class1();
            lector.Enviar(path);
            Assert.Equal("51", lector.getDocumento().percepcion.codigo);
            Assert.Equal("2.36", lector.getDocumento().percepcion.monto);
        }

        [Fact]
        public void FoliosRestantes_DescuentaLosEnviados()
        {
            f.FacturaBoleta(Txt("01", "F001"));
            f.FacturaBoleta(Txt("03", "B001"));
            // The third send is refused for its IGV total, so 10 - 2 = 8 folios remain.
            f.FacturaBoleta(Txt("01", "F001", igvTotal: "1"));
            Assert.Equal("0|FOLIOS RESTANTES: 8|8", f.FoliosRestantes());
        }
    }
}
