/*
 * Calls the running TellaVo service over SOAP for the INNAPSIS processor, using the
 * FactureCommunication client aliased as Cliente012. The Servicio fixture starts the service once
 * for the class. It also registers contract C700 with software key SW-700 at the service's
 * provider port, the same values Exec sends. Each test emits documents with distinct numbers
 * through Colombia.Documento, then checks the emission, duplicate, state, listing, download and
 * update replies by XPath.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Tests.Shared;
using Xunit;
using Cliente012 = RenriTo.FactureCommunication;

namespace TellaVo.Tests
{
    /// <summary>
    /// INNAPSIS, which the service does not licence-check, through the running service over SOAP (006_TellaVo/start) against
    /// stubs/Providers (Innapsis.cs).
    /// </summary>
    public class InnapsisTests : IClassFixture<InnapsisTests.Servicio>
    {
        public sealed class Servicio : IDisposable
        {
            public readonly TellaVoService Sitio = new TellaVoService();
            /// <summary>
            /// Registration happens once, in the fixture constructor, before any test runs. Exec
            /// sends contrato C700 and claveContingencia SW-700 on every call.
            /// </summary>
            public Servicio() { Colombia.RegistrarSoftware("http://127.0.0.1:" + Sitio.Proveedores + "/innapsis", "C700", "SW-700"); }
            public void Dispose() { Sitio.Dispose(); }
        }

        private readonly string url;
        public InnapsisTests(Servicio servicio) { url = servicio.Sitio.Url; }

        private string Exec(string facturador, string proceso, string tipo, string peticion, string extra = "", string password = "demo123")
        {
            // The password travels encoded with IniCryptClass.Encode. The default demo123 is
            // accepted, while "otra" yields the connection error checked in the last test. tipo
            // fills documment_type (EMISION, DOCUMENTO or SUCURSAL in these tests), and extra is
            // appended last, as with versionXml.
            string parametros = "<parametros_adicionales><username>demo</username><password>" + IniCryptClass.Encode(password) + "</password><contrato>C700</contrato>" +
                "<claveContingencia>SW-700</claveContingencia><ocpApimSubscriptionKey>SUB-1</ocpApimSubscriptionKey><documment_type>" + tipo + "</documment_type>" +
                "<x-ref-documenttype>FA</x-ref-documenttype><x-ref-process>P1</x-ref-process><x-ref-branch>B01</x-ref-branch><x-ref-thirdparty>T1</x-ref-thirdparty>" +
                "<request-id>R-7</request-id>" + extra + "</parametros_adicionales>";
            // A new client is created per call, pointed at the fixture's URL.
            var ws = new Cliente012.ServiceWSFacture { Url = url };
            return ws.ExecFacturacionElectronica(new Cliente012.SoapRequest { Facturador = facturador, Proceso = proceso, Xml_peticion = peticion, Xml_parametros_adicionales = parametros }).Xml;
        }

        [Fact]
        public void Enviar_Version3_AnteriorYOtroTipo()
        {
            string v3 = Exec("INNAPSIS", "ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("7001"), "<versionXml>3.0</versionXml>");
            string anterior = Exec("INNAPSIS", "ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("7002"));
            string documento = Exec("INNAPSIS", "ENVIAR_DOCUMENTO", "DOCUMENTO", Colombia.Documento("7003"));

            // Version 3.0, the default version and the DOCUMENTO type all answer under an EMISION
            // element. Each carries an LDF-prefixed id and a 96-character UUID.
            foreach (string emitido in new[] { v3, anterior, documento })
            {
                Assert.Equal("True", Colombia.Nodo(emitido, "//EMISION/isSuccess"));
                Assert.StartsWith("LDF", Colombia.Nodo(emitido, "//EMISION/LDF"));
                Assert.Equal(96, Colombia.Nodo(emitido, "//EMISION/UUID").Length);
            }
            Assert.EndsWith("/file?format=pdf", Colombia.Nodo(anterior, "//EMISION/URLPDF"));
            // Resending 7002, and 7001 again as version 3.0, is refused as a duplicate in both
            // paths.
            Assert.Contains("Documento duplicado", Colombia.Nodo(Exec("INNAPSIS", "ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("7002")), "//EMISION/error/message"));
            Assert.Contains("Documento duplicado", Colombia.Nodo(Exec("INNAPSIS", "ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("7001"), "<versionXml>3.0</versionXml>"), "//EMISION/error/message"));
        }

        [Fact]
        public void Estado_ListarYDescargar()
        {
            string ldf = Colombia.Nodo(Exec("INNAPSIS", "ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("7101")), "//LDF");
            // The fecha argument sets a date the provider rejects. The document is still emitted,
            // but its state later reports code 99 with FAD09.
            string rechazado = Colombia.Nodo(Exec("INNAPSIS", "ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("7102", fecha: "10/05/2024")), "//LDF");

            string estado = Exec("INNAPSIS", "ESTADO_DOCUMENTO", "EMISION", "<Listar><code>" + ldf + "</code></Listar>");
            Assert.Equal("11", Colombia.Nodo(estado, "//result_code"));
            Assert.Equal("Documento validado por la DIAN", Colombia.Nodo(estado, "//result_message"));
            estado = Exec("INNAPSIS", "ESTADO_DOCUMENTO", "EMISION", "<Listar><code>" + rechazado + "</code></Listar>");
            Assert.Equal("99", Colombia.Nodo(estado, "//result_code"));
            Assert.Equal("FAD09: La fecha del documento no es valida", Colombia.Nodo(estado, "//result_message"));

            string lista = Colombia.Nodo(Exec("INNAPSIS", "LISTAR_DOCUMENTOS", "DOCUMENTO", "<Listar/>"), "//json_message");
            // The listing is JSON inside json_message. Single fails unless exactly one item has
            // this LDF, and that item's folio is SETP followed by the number.
            Assert.Equal("SETP7101", (string)JObject.Parse(lista)["items"].Single(i => (string)i["LDF"] == ldf)["folio"]);

            string descarga = Colombia.Nodo(Exec("INNAPSIS", "DESCARGAR_DOCUMENTO", "DOCUMENTO", "<Listar><code>" + ldf + "</code></Listar>"), "//result_message");
            // The download is base64 of a JSON object whose content field is base64 again. It
            // holds the source document with its numeracion_erp.
            var archivo = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(descarga)));
            Assert.Contains("numeracion_erp=\"7101\"", Encoding.UTF8.GetString(Convert.FromBase64String((string)archivo["content"])));
        }

        [Fact]
        public void Actualizar_YCredencialesIncorrectas()
        {
            string actualizado = Exec("INNAPSIS", "ACTUALIZAR_DOCUMENTO", "SUCURSAL", "<sucursal><codigo>B07</codigo><nombre>Centro</nombre></sucursal>");
            Assert.Equal("B07", Colombia.Nodo(actualizado, "//SUCURSAL/codigo"));
            Assert.Equal("Centro", Colombia.Nodo(actualizado, "//SUCURSAL/nombre"));

            Assert.Contains("03 - Error: Los datos de conexion a la API de Facture Colombia son incorrectos",
                Exec("INNAPSIS", "ESTADO_DOCUMENTO", "EMISION", "<Listar><code>X</code></Listar>", password: "otra"));
        }
    }
}
