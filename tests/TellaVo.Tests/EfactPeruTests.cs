/*
 * Runs the FACTURADOR UNIVERSAL with facturador_electronico Efact in one AspNetHost that every
 * test shares through the Entorno class fixture. The fixture's ProvidersStandIn watches a
 * temporary folder as the agent and answers the REST API. Procesar wraps a body and credentials
 * into a SoapRequest, runs it in the site's domain and returns the response node. Factura builds
 * one two-item invoice per number. Because the server and folders are shared, each test uses its
 * own document numbers (45 to 50), so the sends and cancellations of one test do not clash with
 * another's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tests.Shared;
using TellaVo._Code.Universal.FacturadorUniversal;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>The answers of the Peru tests, as XML.</summary>
    internal static class SitioPeru
    {
        public static XmlDocument Xml(string texto)
        {
            // An answer that is not well-formed XML makes LoadXml throw, which fails the calling
            // test.
            var x = new XmlDocument();
            x.LoadXml(texto);
            return x;
        }
    }

    /// <summary>FACTURADOR UNIVERSAL with EFACT: the CSV goes to the agent's folder, its signed XML to the REST API (stubs/Providers/Efact.cs).</summary>
    public class EfactPeruTests : IClassFixture<EfactPeruTests.Entorno>
    {
        /// <summary>
        /// One server, one site and one folder for the whole class: xUnit creates this before the
        /// first test and disposes it after the last one.
        /// </summary>
        public sealed class Entorno : IDisposable
        {
            /// <summary>
            /// A new Guid per fixture keeps runs from sharing or inheriting a folder.
            /// </summary>
            public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "efact-" + Guid.NewGuid().ToString("N"));
            public readonly ProvidersStandIn Proveedores;
            public readonly AspNetHost Sitio;

            public Entorno()
            {
                // Options for the server: the folder it watches and the RUC, user and password it
                // accepts. They match the issuer in Factura and the credentials Procesar sends by
                // default.
                Proveedores = new ProvidersStandIn("efact.carpeta=" + Carpeta, "efact.ruc=20100000001", "efact.usuario=usuario", "efact.clave=clave");
                var ajustes = new Dictionary<string, string>();
                // Each of In, Out, Error, Baja and Respuesta maps to a lowercase subfolder, except
                // Error, which maps to err; for example "Out" gives Carpeta\out\. The tests read
                // out\invoice, err\invoice, baja and respuesta.
                foreach (string c in new[] { "In", "Out", "Error", "Baja", "Respuesta" })
                    ajustes["EfactPeru_Path" + c] = Carpeta + "\\" + (c == "Error" ? "err" : c.ToLower()) + "\\";
                ajustes["Efact_Produccion"] = "http://127.0.0.1:1/efact/";
                Sitio = new AspNetHost(proveedores: Proveedores.Port, ajustes: ajustes);
            }

            public void Dispose()
            {
                // The site and the server are stopped before the folder they write to is deleted
                // recursively.
                Sitio.Dispose();
                Proveedores.Dispose();
                Directory.Delete(Carpeta, true);
            }
        }

        private readonly Entorno e;
        /// <summary>
        /// xUnit injects the same Entorno into every test instance of this class.
        /// </summary>
        public EfactPeruTests(Entorno entorno) { e = entorno; }

        /// <summary>
        /// clave and ambiente default to the accepted password and PRUEBAS; the tests override them
        /// to reach the credential and environment errors.
        /// </summary>
        private XmlNode Procesar(string proceso, string xml, string clave = "clave", string ambiente = "PRUEBAS")
        {
            var request = new SoapRequest
            {
                Facturador = "FACTURADOR UNIVERSAL", Proceso = proceso, Xml_peticion = xml,
                Xml_parametros_adicionales = "<parametros_adicionales><facturador_electronico>Efact</facturador_electronico><username>usuario</username><password>" + clave +
                                             "</password><environment_url>" + ambiente + "</environment_url></parametros_adicionales>"
            };
            SoapResponse r = e.Sitio.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(request));
            // Only the respuesta/respuesta_facturador/response node is returned, and the tests
            // read its children by name.
            return SitioPeru.Xml(r.Xml).SelectSingleNode("respuesta/respuesta_facturador/response");
        }

        /// <summary>
        /// numero sets numeracion_erp and the identifier F001-numero, and tipo BAJA turns the same
        /// document into a cancellation. total changes only the header: the items always sum to 100
        /// with IGV 18 (10.80 + 7.20), so 118.00 matches and 120.00 does not.
        /// </summary>
        private static string Factura(string numero, string tipo = "FACTURA", string total = "118.00")
        {
            return "<Facture><documento><encabezado><clasificacion tipo_documento='" + tipo + "' tipo_documento_equivalente='01' fecha_documento='2024-05-02'/>" +
                   "<numero_documento numeracion_erp='" + numero + "' identificador_documento='F001-" + numero + "'/><moneda codigo='PEN'/>" +
                   "<emisor numero_identificacion='20100000001' nombre='EMISOR SAC'/><receptor tipo_identificacion='6' numero_identificacion='20600000002' nombre='CLIENTE, SAC'/>" +
                   "<totales gravado='100.00' igv='18.00' total='" + total + "'/></encabezado><encabezado_personalizado><informacion_adicional id='Serie' valor='F001'/>" +
                   "<informacion_adicional id='Motivo' valor='Precio errado'/></encabezado_personalizado><detalle>" +
                   "<item cantidad='2' unidad='NIU' descripcion='Producto A' valor_unitario='30.00' valor_venta='60.00' igv='10.80'/>" +
                   "<item cantidad='1' unidad='NIU' descripcion='Producto B' valor_unitario='40.00' valor_venta='40.00' igv='7.20'/></detalle></documento></Facture>";
        }

        [Fact]
        public void EnviarConsultarYAnular()
        {
            XmlNode envio = Procesar("ENVIAR_DOCUMENTO", Factura("45"));
            Assert.Equal("true|00", envio["estado"].InnerText + "|" + envio["result_code"].InnerText);
            // transactionId holds four fields separated by '|': Cdr, the uuid, the CSV file name
            // and 01.
            string[] transaccion = envio["transactionId"].InnerText.Split('|');
            Assert.Equal(new[] { "Cdr", envio["uuid"].InnerText, "20100000001-01-F001-45.csv", "01" }, transaccion);
            // urlPdf begins with RUC, type, series, number, IGV, total, date, receiver's document
            // type and number, joined by '|'.
            Assert.StartsWith("20100000001|01|F001|45|18.00|118.00|2024-05-02|6|20600000002|", envio["urlPdf"].InnerText);
            // resultDocument carries the CSV, whose item lines begin with D followed by line
            // number, quantity, unit, description and amounts.
            Assert.Contains("D,1,2,NIU,Producto A,30.00,60.00,10.80", envio["resultDocument"].InnerText);
            byte[] png = File.ReadAllBytes(Path.Combine(e.Carpeta, "out", "invoice", "20100000001-01-F001-45CodBar.png"));
            // The barcode image written under out\invoice must begin with the PNG signature bytes.
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, new[] { png[0], png[1], png[2], png[3] });

            // The whole transactionId from the send is used as the status code.
            XmlNode estado = Procesar("ESTADO_DOCUMENTO", "<Listar><code>" + envio["transactionId"].InnerText + "</code></Listar>");
            Assert.Equal("true|11|R-20100000001-01-F001-45.xml", estado["estado"].InnerText + "|" + estado["result_code"].InnerText + "|" + estado["archivo_emitido"].InnerText);
            Assert.Equal("El comprobante F001-45 ha sido aceptado", estado["descripcion"].InnerText);
            Assert.Equal(envio["urlPdf"].InnerText, estado["urlPdf"].InnerText);

            XmlNode baja = Procesar("ANULAR_DOCUMENTO", Factura("45", "BAJA"));
            Assert.Equal("true|00|20100000001-F001-45.xml", baja["estado"].InnerText + "|" + baja["result_code"].InnerText + "|" + baja["archivo_emitido"].InnerText);
            // The cancellation CSV written to the baja folder starts with B, the RUC, type,
            // series, number, date and the Motivo from the custom header.
            Assert.StartsWith("B,20100000001,01,F001,45,2024-05-02,Precio errado", File.ReadAllText(Path.Combine(e.Carpeta, "baja", "20100000001-F001-45.csv")));
            // A cancellation's status code is its transactionId followed by the original CSV name
            // and 01.
            XmlNode cdrBaja = Procesar("ESTADO_DOCUMENTO", "<Listar><code>" + baja["transactionId"].InnerText + "|20100000001-01-F001-45.csv|01</code></Listar>");
            Assert.StartsWith("La comunicacion de baja RA-", cdrBaja["descripcion"].InnerText);

            // A second cancellation of the same number is refused with 99.
            XmlNode otraBaja = Procesar("ANULAR_DOCUMENTO", Factura("45", "BAJA"));
            Assert.Equal("false|99", otraBaja["estado"].InnerText + "|" + otraBaja["result_code"].InnerText);
            Assert.Equal("El comprobante 20100000001-01-F001-45 ya fue dado de baja", otraBaja["descripcion"].InnerText);
        }

        [Fact]
        public void ConsultarXmlYPdf_GuardaElArchivoDelTicket()
        {
            // From the split transactionId, [1] is the uuid and [2] is the CSV name.
            string[] transaccion = Procesar("ENVIAR_DOCUMENTO", Factura("49"))["transactionId"].InnerText.Split('|');
            foreach (string tipo in new[] { "Xml", "Pdf" })
            {
                // Putting Xml or Pdf in place of Cdr asks for that file; it is saved in the
                // respuesta folder under the document name with a lowercase extension.
                XmlNode r = Procesar("ESTADO_DOCUMENTO", "<Listar><code>" + tipo + "|" + transaccion[1] + "|" + transaccion[2] + "|01</code></Listar>");
                string nombre = "20100000001-01-F001-49." + tipo.ToLower();
                Assert.Equal("true|11|" + nombre, r["estado"].InnerText + "|" + r["result_code"].InnerText + "|" + r["archivo_emitido"].InnerText);
                Assert.Contains(tipo == "Xml" ? "serie=\"F001\" numero=\"49\"" : "(20100000001-01-F001-49 ACEPTADO) Tj", File.ReadAllText(Path.Combine(e.Carpeta, "respuesta", nombre)));
            }

            // An unknown uuid gives false|99 with an empty archivo_emitido and a message naming
            // the missing cdr.
            XmlNode desconocido = Procesar("ESTADO_DOCUMENTO", "<Listar><code>Cdr|noexiste|" + transaccion[2] + "|01</code></Listar>");
            Assert.Equal("false|99||No existe cdr/noexiste", desconocido["estado"].InnerText + "|" + desconocido["result_code"].InnerText + "|" +
                         desconocido["archivo_emitido"].InnerText + "|" + desconocido["descripcion"].InnerText);
        }

        [Fact]
        public void Rechazos_DelAgenteDelServicioYDeLasCredenciales()
        {
            // A total of 120.00 against items that add up to 118.00 is refused by the agent, and
            // the CSV is moved to err\invoice.
            XmlNode csv = Procesar("ENVIAR_DOCUMENTO", Factura("46", total: "120.00"));
            Assert.Equal("false|99", csv["estado"].InnerText + "|" + csv["result_code"].InnerText);
            Assert.Equal("Los totales no cuadran con los items: gravado 100.00, IGV 18.00", csv["descripcion"].InnerText);
            Assert.True(File.Exists(Path.Combine(e.Carpeta, "err", "invoice", "20100000001-01-F001-46.csv")));

            // The first send of 47 is accepted; only the repeated send is refused.
            Procesar("ENVIAR_DOCUMENTO", Factura("47"));
            XmlNode repetido = Procesar("ENVIAR_DOCUMENTO", Factura("47"));
            Assert.Equal("false|99", repetido["estado"].InnerText + "|" + repetido["result_code"].InnerText);
            Assert.Equal("El comprobante 20100000001-01-F001-47 fue informado anteriormente", repetido["descripcion"].InnerText);

            // A wrong password does not come back as an answer node: Procesar throws an
            // ArgumentException carrying the 03 error.
            var error = Assert.Throws<ArgumentException>(() => Procesar("ENVIAR_DOCUMENTO", Factura("48"), "otra"));
            Assert.StartsWith("03 - Error: Usuario o clave incorrectos", error.Message);
            // The production URL points where the server is not listening, and either an 01 or 02
            // error is accepted.
            Assert.Matches("^0[12] - Error: ", Assert.Throws<ArgumentException>(() => Procesar("ENVIAR_DOCUMENTO", Factura("50"), ambiente: "PRODUCCION")).Message);
        }
    }
}
