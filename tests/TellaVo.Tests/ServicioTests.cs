/*
 * Calls the running web service over HTTP SOAP. Exec goes through 012's proxy, Cliente is a
 * hand-written SoapHttpClientProtocol for Consulta_Catalogo and VerificarSeguridad, and Ejemplo
 * runs 012's example program under mono and splits its output. The Servicio fixture starts one
 * TellaVoService for the class, and every test uses its Url. The facts cover the licence rejection
 * in each branch of the module check, the QR tool, the INNAPSIS path that does not go through the
 * licence check, catalogue queries, and the error texts for bad input.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using Tests.Shared;
using TellaVo.Clases;
using Xunit;
using Cliente012 = RenriTo.FactureCommunication;

namespace TellaVo.Tests
{
    /// <summary>
    /// The service started by 006_TellaVo/start (nginx + fastcgi-mono-server4) and called over SOAP: ExecFacturacionElectronica
    /// through 012's proxy and 012's example, the other web methods through a plain proxy of the same binding.
    /// </summary>
    public class ServicioTests : IClassFixture<ServicioTests.Servicio>
    {
        public sealed class Servicio : IDisposable
        {
            /// <summary>
            /// Started once for the class and stopped in Dispose.
            /// </summary>
            public readonly TellaVoService Sitio = new TellaVoService();
            public void Dispose() { Sitio.Dispose(); }
        }

        /// <summary>The web methods 012's proxy does not hold, in the style of a generated proxy.</summary>
        [WebServiceBinding(Name = "ServiceWSFactureSoap", Namespace = "http://facturacion.example/")]
        public class Cliente : SoapHttpClientProtocol
        {
            /// <summary>
            /// The SOAP action must equal the binding namespace plus the method name. Invoke
            /// returns the reply parts, and [0] is the return value, cast to the declared type.
            /// </summary>
            [SoapDocumentMethod("http://facturacion.example/Consulta_Catalogo")]
            public DataTable Consulta_Catalogo(string query) { return (DataTable)Invoke("Consulta_Catalogo", new object[] { query })[0]; }

            [SoapDocumentMethod("http://facturacion.example/VerificarSeguridad")]
            public ServiceWSFacture.ListadoViewFacturador[] VerificarSeguridad() { return (ServiceWSFacture.ListadoViewFacturador[])Invoke("VerificarSeguridad", new object[0])[0]; }
        }

        private readonly string url;
        private readonly Cliente cliente;
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a fresh Cliente
        /// pointing at the shared url.
        /// </summary>
        public ServicioTests(Servicio servicio)
        {
            url = servicio.Sitio.Url;
            cliente = new Cliente { Url = url };
        }

        private string Exec(string facturador, string proceso, string peticion, string parametros)
        {
            // A new 012 proxy for every call; only the reply's Xml is returned.
            var ws = new Cliente012.ServiceWSFacture { Url = url };
            return ws.ExecFacturacionElectronica(new Cliente012.SoapRequest { Facturador = facturador, Proceso = proceso, Xml_peticion = peticion, Xml_parametros_adicionales = parametros }).Xml;
        }

        [Fact]
        public void VerificarSeguridad_ListaCadaFacturadorConElErrorDeLicencia()
        {
            var lista = cliente.VerificarSeguridad();

            // Assert.Equal on sequences also compares order, so the list must follow
            // DiccionarioModulos' key order exactly.
            Assert.Equal(FacturadoresListado.DiccionarioModulos().Keys, lista.Select(f => f.Facturador));
            Assert.All(lista, f => Assert.Equal("DISCO DURO INVALID TIPO DE LICENCIA INVALIDA", f.Estado));
        }

        [Fact]
        public void Exec_FacturadorConLicencia_SeRechaza()
        {
            // One facturador of each branch of the module check: the general one, UBLCOLOMBIA, FACTCOSTARICA + SAP.
            Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[El facturador AFIP se encuentra en estado: DISCO DURO INVALID TIPO DE LICENCIA INVALIDA",
                Exec("AFIP", "CARGAR_DOCUMENTO", "<factura/>", "<parametros_adicionales/>"));
            // The rejection names the facturador_electronico from the parameters, not the outer
            // Facturador. The same happens for FACTCOSTARICA with SAP below.
            Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[El facturador UBLCOLOMBIA se encuentra en estado: DISCO DURO INVALID TIPO DE LICENCIA INVALIDA",
                Exec("FACTURADOR UNIVERSAL", "ENVIAR_DOCUMENTO", "<factura/>", "<parametros_adicionales><facturador_electronico>UBLCOLOMBIA</facturador_electronico></parametros_adicionales>"));
            Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[El facturador SAP se encuentra en estado: DISCO DURO INVALID TIPO DE LICENCIA INVALIDA",
                Exec("FACTCOSTARICA", "ENVIAR_DOCUMENTO", "<Documentos />", "<parametros_adicionales><facturador_electronico>SAP</facturador_electronico></parametros_adicionales>"));
        }

        [Fact]
        public void Exec_GeneraQR_DevuelveJpegConElTexto()
        {
            // The &amp; is XML escaping inside TextoQR; the decoded QR must contain a plain "&".
            string respuesta = Exec("", "WSHerramientas.GeneraQR",
                "<Herramientas><QR><TextoQR>https://127.0.0.1/factura?id=F001-25&amp;total=118.00</TextoQR><Tamaño>6</Tamaño></QR></Herramientas>", "");

            var xml = new XmlDocument();
            xml.LoadXml(respuesta);
            // The reply's root element is named base64, and its text is the image.
            byte[] jpeg = Convert.FromBase64String(xml.SelectSingleNode("base64").InnerText);
            // FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { jpeg[0], jpeg[1] });
            using (var imagen = new Bitmap(new MemoryStream(jpeg)))
                Assert.Equal("https://127.0.0.1/factura?id=F001-25&total=118.00", new ZXing.BarcodeReader().Decode(imagen).Text);

            // A Tamaño that is not a number gives an <error> reply rather than a SOAP fault.
            Assert.StartsWith("<error>", Exec("", "WSHerramientas.GeneraQR", "<Herramientas><QR><TextoQR>x</TextoQR><Tamaño>grande</Tamaño></QR></Herramientas>", ""));
        }

        [Fact]
        public void Exec_Innapsis_LlegaAlProveedorSinPasarPorLaLicencia()
        {
            string respuesta = Exec("INNAPSIS", "OTRO_PROCESO", "<factura/>", "<parametros_adicionales/>");

            // The list of valid processes can only come from the INNAPSIS provider, which shows
            // the request reached it and was turned away for its unknown proceso.
            Assert.Contains("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS]", respuesta);
        }

        [Fact]
        public void ConsultaCatalogo_DevuelveLasFilasComoDataTable()
        {
            // The query text runs as given against the service's database, and the rows come back
            // as a DataTable.
            DataTable dt = cliente.Consulta_Catalogo("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DocumentoEmision'");

            Assert.Equal("DocumentoEmision", dt.Rows.Cast<DataRow>().Single()["TABLE_NAME"]);
            // A failing query surfaces on the client as a SoapException that carries the database
            // message.
            var error = Assert.Throws<SoapException>(() => cliente.Consulta_Catalogo("SELECT * FROM NoExiste"));
            Assert.Contains("NoExiste' doesn't exist", error.Message);
        }

        [Fact]
        public void Exec_SinParametrosOFacturadorDesconocido_DevuelveElErrorDelServicio()
        {
            // An empty parameters string fails in the XML parser, and its message is returned
            // inside the service's CDATA error.
            Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[Root element is missing.", Exec("AFIP", "CARGAR_DOCUMENTO", "<factura/>", ""));
            // An unknown facturador fails on a dictionary lookup, and the KeyNotFoundException
            // message is returned the same way.
            Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[The given key 'NINGUNO' was not present", Exec("NINGUNO", "CARGAR_DOCUMENTO", "<factura/>", "<parametros_adicionales/>"));
        }

        [Fact]
        public void Ejemplo012_LlamaAlServicioYDevuelveOkOFail()
        {
            // OK only means the call got through; the reply itself is still the licence error.
            string[] ok = Ejemplo(url, "AFIP", "CARGAR_DOCUMENTO", "<factura/>", "<parametros_adicionales/>");
            Assert.Equal("OK", ok[0]);
            Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[El facturador AFIP se encuentra en estado", ok[1]);

            // Changing the path segment makes the call itself fail, so the example prints FAIL and
            // an error that ends with its own marker.
            string[] fail = Ejemplo(url.Replace("ZenrilinServicioWebFactura", "NoExiste"), "AFIP", "CARGAR_DOCUMENTO", "<factura/>", "<parametros_adicionales/>");
            Assert.Equal("FAIL", fail[0]);
            Assert.EndsWith("//CLR-ExecFacturacionElectronica]]></error></zenrilin></respuesta>", fail[1]);
        }

        private static string[] Ejemplo(params string[] argumentos)
        {
            // Every argument is wrapped in double quotes, so an argument that contains a quote
            // would split differently. The program is taken from the test's base directory.
            var inicio = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RenriTo.Example.exe") }.Concat(argumentos).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            using (Process p = Process.Start(inicio))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // pipe.
                string salida = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                // TrimEnd drops the final newline, and the split keeps at most two parts: the
                // status line and everything after it.
                return salida.TrimEnd().Split(new[] { Environment.NewLine }, 2, StringSplitOptions.None);
            }
        }
    }
}
