/*
 * Tests the LANLEREL processor in two versions inside one ASP.NET site. Version 2.0 calls go to
 * the ProvidersStandIn process, seeded with RUC, user, password and 10 stamps. Version 2.1 calls
 * go to PeruService.exe, whose address reaches the site through the LanleRel21_Test setting.
 * Requests are built from Parametros plus a body from Documento20 or Factura21, sent through
 * Procesar, and compared as the pipe-joined texts made by Texto. The fixture is shared by every
 * test, so each uses its own series number, except F001-1, which is sent in both versions to
 * different processes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Tests.Shared;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>LANLEREL: version 2.0 through BrasaTo (stubs/Providers/LanleRel.cs), version 2.1 through raw SOAP (stubs/PeruService).</summary>
    public class LanleRelPeruTests : IClassFixture<LanleRelPeruTests.Entorno>
    {
        public sealed class Entorno : IDisposable
        {
            /// <summary>
            /// A unique temp directory for PDFs and logs. Dispose deletes it recursively if a test
            /// created it.
            /// </summary>
            public readonly string Pdf = Path.Combine(Path.GetTempPath(), "lanlerel-" + Guid.NewGuid().ToString("N"));
            public readonly ProvidersStandIn Proveedores = new ProvidersStandIn("lanlerel.ruc=20100000001", "lanlerel.usuario=usuario", "lanlerel.clave=clave", "lanlerel.timbres=10");
            /// <summary>
            /// The lambda appends the same RUC, user, password and stamp count to its argument p to
            /// form the command line.
            /// </summary>
            public readonly StandIn PeruService = new StandIn("PeruService.exe", p => p + " 20100000001 usuario clave 10");
            public readonly AspNetHost Sitio;
            public Entorno() { Sitio = new AspNetHost(proveedores: Proveedores.Port, ajustes: new Dictionary<string, string> { { "LanleRel21_Test", "http://127.0.0.1:" + PeruService.Port + "/" } }); }
            public void Dispose() { Sitio.Dispose(); PeruService.Dispose(); Proveedores.Dispose(); if (Directory.Exists(Pdf)) Directory.Delete(Pdf, true); }
        }

        private readonly Entorno e;
        public LanleRelPeruTests(Entorno entorno) { e = entorno; }

        private XmlNode Procesar(string proceso, string xml, string parametros)
        {
            var request = new SoapRequest { Facturador = "LANLEREL", Proceso = proceso, Xml_peticion = xml, Xml_parametros_adicionales = parametros };
            SoapResponse r = e.Sitio.Run(() => ProcesarPeticiones_LanleRelPeru.Procesar(request));
            // Only respuesta/respuesta_facturador is returned. For credential failures this node
            // holds just an error string, which is read through InnerText.
            return SitioPeru.Xml(r.Xml).SelectSingleNode("respuesta/respuesta_facturador");
        }

        /// <summary>
        /// version picks 2.0 or 2.1, and tipo is the send type. filtroTipo and filtroId go into
        /// filtros for state, existence and voiding. For a void, the 2.0 id is type-series
        /// (01-F001-1), while the 2.1 id adds a reason after a pipe (F001-1|Precio errado). clave
        /// and ruc default to the seeded credentials.
        /// </summary>
        private static string Parametros(string version, string tipo, string filtroTipo, string filtroId, string clave = "clave", string ruc = "20100000001", string extra = "")
        {
            return "<parametros_adicionales><version>" + version + "</version><ruc>" + ruc + "</ruc><username>usuario</username><password>" + clave + "</password>" +
                   "<environment_url>PRUEBAS</environment_url><documment_type>" + tipo + "</documment_type><filtros><documment_type>" + filtroTipo + "</documment_type>" +
                   "<documment_id>" + filtroId + "</documment_id></filtros>" + extra + "</parametros_adicionales>";
        }

        /// <summary>
        /// The items add up to Gravado 100.00 (60.00 + 40.00) and IGV 18.00 (10.80 + 7.20). Passing
        /// another gravado, such as 90.00, makes the totals disagree with the items and triggers
        /// error 1006.
        /// </summary>
        private static string Documento20(string tipo, string serie, string gravado = "100.00")
        {
            return "<Documento><Encabezado><TipoDocumento>" + tipo + "</TipoDocumento><SerieDocumento>" + serie + "</SerieDocumento><FechaEmision>2024-05-02</FechaEmision>" +
                   "<RucEmisor>20100000001</RucEmisor><TipoDoc>6</TipoDoc><NumDoc>20600000002</NumDoc><RazonSocial>CLIENTE SAC</RazonSocial><Moneda>PEN</Moneda>" +
                   "<Gravado>" + gravado + "</Gravado><IGV>18.00</IGV><Total>118.00</Total></Encabezado>" +
                   "<Item><Cantidad>2</Cantidad><Descripcion>Producto A</Descripcion><ValorUnitario>30.00</ValorUnitario><IGV>10.80</IGV><ValorVenta>60.00</ValorVenta></Item>" +
                   "<Item><Cantidad>1</Cantidad><Descripcion>Producto B</Descripcion><ValorUnitario>40.00</ValorUnitario><IGV>7.20</IGV><ValorVenta>40.00</ValorVenta></Item></Documento>";
        }

        private static string Factura21(string numeracion)
        {
            // Version 2.1 carries its own credentials inside the document, with the password
            // encoded by IniCryptClass.Encode. The totals agree: 2 × 50 = 100, plus 18 IGV, gives
            // 118.
            return "<Factura><Credenciales><Ruc>20100000001</Ruc><Usuario>usuario</Usuario><Clave>" + IniCryptClass.Encode("clave") + "</Clave></Credenciales>" +
                   "<Comprobante><TipoDoc>01</TipoDoc><Numeracion>" + numeracion + "</Numeracion><FechaEmision>2024-05-02</FechaEmision><emisor><ruc>20100000001</ruc></emisor>" +
                   "<receptor><tipoDocumento>6</tipoDocumento><numDocumento>20600000002</numDocumento></receptor><producto><item><numeroOrden>1</numeroOrden><cantidad>2</cantidad>" +
                   "<valorUnitarioBI>50</valorUnitarioBI><valorVentaItemQxBI>100</valorVentaItemQxBI><IGV><monto>18</monto></IGV><montoTotalImpuestoItem>18</montoTotalImpuestoItem></item></producto>" +
                   "<totales><subtotalValorVenta>100</subtotalValorVenta><totalIGV>18</totalIGV><montoTotalImpuestos>18</montoTotalImpuestos><importeTotalVenta>118</importeTotalVenta></totales></Comprobante></Factura>";
        }

        private static string Texto(XmlNode n, params string[] hijos)
        {
            // A missing child yields null, which string.Join writes as empty. For example, an
            // absent Descripcion turns "0|0|x" into "0|0|".
            return string.Join("|", Array.ConvertAll(hijos, h => n.SelectSingleNode(h)?.InnerText));
        }

        [Fact]
        public void Version20_EnviarEstadoExisteYAnular()
        {
            XmlNode envio = Procesar("ENVIAR_DOCUMENTO", Documento20("01", "F001-1"), Parametros("2.0", "FACTURAS", "", ""));
            Assert.Equal("0|0|0-El documento 01-F001-1 fue recibido", Texto(envio, "ExisteError", "CodigoError", "Descripcion"));
            // Passes if at least one of Hash and SignatureValue is present and non-empty.
            Assert.NotEqual("", Texto(envio, "Hash") + Texto(envio, "SignatureValue"));

            // guardar_Pdf 1 with ruta_Pdf makes the state query write the PDF, named
            // type-series.pdf, into the fixture's directory.
            XmlNode estado = Procesar("ESTADO_DOCUMENTO", "", Parametros("2.0", "", "01", "F001-1", extra: "<guardar_Pdf>1</guardar_Pdf><ruta_Pdf>" + e.Pdf + "</ruta_Pdf>"));
            Assert.Equal("0|0|El comprobante F001-1 ha sido aceptado", Texto(estado, "ExisteError", "CodigoError", "Descripcion"));
            Assert.Equal(Texto(envio, "Hash"), Texto(estado, "Hash"));
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(Path.Combine(e.Pdf, "01-F001-1.pdf")));

            Assert.Equal("0|0|0-ACEPTADO", Texto(Procesar("EXISTE_DOCUMENTO", "", Parametros("2.0", "", "01", "F001-1")), "ExisteError", "CodigoError", "Descripcion"));

            // The 2.0 void takes type-series as documment_id with an empty documment_type filter.
            // The reply is an RA communication whose id is eight digits, a dash and a counter.
            XmlNode baja = Procesar("ANULAR_DOCUMENTO", "", Parametros("2.0", "", "", "01-F001-1"));
            Assert.Equal("0|RA", Texto(baja, "ExisteError", "Documment_type"));
            Assert.Matches("^[0-9]{8}-[0-9]+$", Texto(baja, "Documment_id"));
            // After voiding, the existence query reports BAJA with that RA id instead of ACEPTADO.
            Assert.Equal("0|0|0-BAJA RA-" + Texto(baja, "Documment_id"), Texto(Procesar("EXISTE_DOCUMENTO", "", Parametros("2.0", "", "01", "F001-1")), "ExisteError", "CodigoError", "Descripcion"));
        }

        [Fact]
        public void Version20_AnularConLog()
        {
            // The log folder lives under the fixture's PDF directory, so Dispose removes it too.
            string log = Path.Combine(e.Pdf, "log");
            Assert.Equal("0", Texto(Procesar("ENVIAR_DOCUMENTO", Documento20("01", "F001-2"), Parametros("2.0", "FACTURAS", "", "")), "ExisteError"));
            XmlNode baja = Procesar("ANULAR_DOCUMENTO", "", Parametros("2.0", "", "", "01-F001-2", extra: "<guardar_log>1</guardar_log><ruta_log>" + log + "</ruta_log>"));
            Assert.Equal("0|RA", Texto(baja, "ExisteError", "Documment_type"));
            // Exactly one log file named after the document plus a suffix must exist, and it
            // records the ComunicacionBaja call.
            Assert.Contains("Metodo: ComunicacionBaja", File.ReadAllText(Assert.Single(Directory.GetFiles(log, "01-F001-2_*.log"))));
        }

        /// <summary>The COM entry point BrasaTo.Connector: daily summary of a boleta, its ticket, the remaining stamps.</summary>
        public static string[] Conector(string resumen)
        {
            var conector = new BrasaTo.Connector();
            conector.setCredenciales("20100000001", "usuario", "clave", false);
            string ruta = Path.GetTempFileName();
            File.WriteAllText(ruta, resumen);
            // The same summary file is sent twice, and the second reply is kept to check the 1021
            // rejection of a repeat.
            string respuesta = conector.resumen_boleta(ruta), repetido = conector.resumen_boleta(ruta);
            File.Delete(ruta);
            // Returns, in order: the first reply, the status of the RC ticket found in it by
            // regex, the remaining stamps, and the second reply.
            return new[] { respuesta, conector.estatus(Regex.Match(respuesta, "RC-[0-9-]+").Value), conector.folios_restantes(), repetido };
        }

        [Fact]
        public void Version20_ResumenDiarioYTimbresRestantes()
        {
            // Boleta B001-1 is sent first, so the daily summary that lists it has a document to
            // accept. The summary has one line with the date and one with type-series.
            Assert.Equal("0", Texto(Procesar("ENVIAR_DOCUMENTO", Documento20("03", "B001-1"), Parametros("2.0", "BOLETAS", "", "")), "ExisteError"));

            string[] r = e.Sitio.Run(() => Conector("2024-05-02\n03-B001-1\n"));
            Assert.Matches("(?s)^<ExisteError>0</ExisteError>.*<Descripcion>Resumen diario recibido, ticket RC-20240502-[0-9]+</Descripcion>$", r[0]);
            Assert.Matches("(?s)^<ExisteError>0</ExisteError>.*<Descripcion>Resumen diario RC-20240502-[0-9]+ aceptado: 1 documentos</Descripcion>$", r[1]);
            // Accepts a single digit from 0 to 8 out of the 10 seeded stamps, so at least two have
            // been used by then.
            Assert.Matches("(?s)^<ExisteError>0</ExisteError>.*<Descripcion>Timbres restantes: [0-8]</Descripcion>$", r[2]);
            Assert.Contains("<CodigoError>1021</CodigoError>", r[3]);
        }

        [Fact]
        public void Version20_Rechazos()
        {
            XmlNode totales = Procesar("ENVIAR_DOCUMENTO", Documento20("01", "F001-9", "90.00"), Parametros("2.0", "FACTURAS", "", ""));
            Assert.Equal("1|1|1006-Los totales del documento no cuadran con sus items", Texto(totales, "ExisteError", "CodigoError", "Descripcion"));
            Assert.StartsWith("Los totales no cuadran con los items: gravado 100.00", Texto(totales, "ErrorOrigen"));

            // F001-8 is never sent, so voiding it reports code 1.
            Assert.Equal("1|1|1-El documento 01-F001-8 no existe", Texto(Procesar("ANULAR_DOCUMENTO", "", Parametros("2.0", "", "", "01-F001-8")), "ExisteError", "CodigoError", "Descripcion"));
            // A wrong password and an unknown RUC both leave a bare error string instead of the
            // usual fields, so the whole InnerText is compared.
            Assert.Equal("ERROR: user y/o password no corresponden", Procesar("ANULAR_DOCUMENTO", "", Parametros("2.0", "", "", "01-F001-8", "otra")).InnerText);
            Assert.Equal("ERROR: el usuario es incorrecto", Procesar("ANULAR_DOCUMENTO", "", Parametros("2.0", "", "", "01-F001-8", ruc: "20999999999")).InnerText);
        }

        [Fact]
        public void Version21_EnviarEstadoYAnular()
        {
            XmlNode envio = Procesar("ENVIAR_DOCUMENTO", Factura21("F001-1"), Parametros("2.1", "FACTURAS", "01", "F001-1"));
            Assert.Equal("0|0|El comprobante 01-F001-1 ha sido aceptado", Texto(envio, "ExisteError", "CodigoError", "Descripcion"));
            // The 2.1 reply echoes the generated XML, where the number after the dash in F001-1
            // becomes correlativo 1.
            Assert.Contains("<correlativo>1</correlativo>", Texto(envio, "xml_generado"));
            Assert.NotEqual("", Texto(envio, "Hash"));

            XmlNode estado = Procesar("ESTADO_DOCUMENTO", "", Parametros("2.1", "", "01", "F001-1"));
            Assert.Equal("0|0|" + Texto(envio, "Hash"), Texto(estado, "ExisteError", "CodigoError", "Hash"));

            XmlNode baja = Procesar("ANULAR_DOCUMENTO", "", Parametros("2.1", "", "01", "F001-1|Precio errado"));
            Assert.Equal("0|0|RA", Texto(baja, "ExisteError", "CodigoError", "Documment_type"));
            Assert.StartsWith("COMUNICACION RA-", Texto(baja, "Descripcion"));
            // A second void of the same document is refused with 409, naming the earlier RA
            // communication.
            XmlNode otraBaja = Procesar("ANULAR_DOCUMENTO", "", Parametros("2.1", "", "01", "F001-1|Precio errado"));
            Assert.StartsWith("1|409|409-EL DOCUMENTO 01-F001-1 ESTA BAJA RA-", Texto(otraBaja, "ExisteError", "CodigoError", "Descripcion"));
        }

        [Fact]
        public void Version21_EnviarSinFiltros()
        {
            // Empty filtros still work in 2.1: the reply names 01-F001-3, the type and series in
            // the Factura body.
            XmlNode envio = Procesar("ENVIAR_DOCUMENTO", Factura21("F001-3"), Parametros("2.1", "FACTURAS", "", ""));
            Assert.Equal("0|0|El comprobante 01-F001-3 ha sido aceptado", Texto(envio, "ExisteError", "CodigoError", "Descripcion"));
        }

        [Fact]
        public void Version21_Rechazos()
        {
            Procesar("ENVIAR_DOCUMENTO", Factura21("F001-5"), Parametros("2.1", "FACTURAS", "01", "F001-5"));
            XmlNode repetido = Procesar("ENVIAR_DOCUMENTO", Factura21("F001-5"), Parametros("2.1", "FACTURAS", "01", "F001-5"));
            Assert.Equal("1|409|409-El documento ya fue enviado al facturador: 01-F001-5", Texto(repetido, "ExisteError", "CodigoError", "Descripcion"));

            // With password "otra", the 2.1 state query throws ArgumentException instead of
            // returning a node. The message lists the stages it reached.
            var error = Assert.Throws<ArgumentException>(() => Procesar("ESTADO_DOCUMENTO", "", Parametros("2.1", "", "01", "F001-5", "otra")));
            Assert.Equal("Usuario o Password errados. - Inciando parametros:Cargando parametros adicionales - Validacion de Acceso - Proceso: ESTADO_DOCUMENTO - TheFacture Versión: 2.1", error.Message);
        }
    }
}
