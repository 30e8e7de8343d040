/*
 * Sends one Facture invoice to the MYSATCOM_EC facturador and then queries that document's state
 * with the IdComprobante the send returned; a second fact queries an unknown id. The site comes
 * from the shared SitioEcuador of the "Ecuador B" collection, and xUnit runs the tests of one
 * collection one after another. Peticion, Nodo and Ruc are imported from SitioEcuador with using
 * static.
 */
using TellaVo._Code.Universal.FacturadorUniversal;
using Tests.Shared;
using Xunit;
using static TellaVo.Tests.SitioEcuador;

namespace TellaVo.Tests
{
    /// <summary>FACTURADOR UNIVERSAL with MYSATCOM_EC: the Facture invoice through its request template to the MyMelneNo
    /// bridge (ProcesarComprobante), and its state by IdComprobante (ConsultaXmlAutorizadoByID).</summary>
    [Collection("Ecuador B")]
    public class MyMelneNoECTests
    {
        private readonly AspNetHost sitio;
        public MyMelneNoECTests(SitioEcuador ecuador) { sitio = ecuador.Host; }

        /// <summary>
        /// Every Nodo read in this class is a path under this prefix.
        /// </summary>
        private const string Dto = "respuesta/respuesta_facturador/DtoResponseComprobante/";
        /// <summary>
        /// The only additional parameter; there is no environment_url or credential.
        /// </summary>
        private const string Parametros = "<facturador_electronico>MYSATCOM_EC</facturador_electronico>";

        private SoapResponse Estado(string id)
        {
            return sitio.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(
                Peticion("FACTURADOR UNIVERSAL", "ESTADO_DOCUMENTO", "<Requerimiento> <IdComprobante>" + id + "</IdComprobante> </Requerimiento>", Parametros)));
        }

        [Fact]
        public void Enviar_NumeraYDaClave_YEstado_DevuelveElXmlAutorizado()
        {
            string factura = "<Facture> <documento><encabezado><clasificacion tipo_documento=\"FACTURA\" fecha_documento=\"2026-01-15\"/>" +
                             "<numero_documento numeracion_prefijo=\"001-002\" numeracion_erp=\"125\"/><emisor numero_identificacion=\"" + Ruc + "\"/></encabezado></documento></Facture>";
            SoapResponse enviado = sitio.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(Peticion("FACTURADOR UNIVERSAL", "ENVIAR_DOCUMENTO", factura, Parametros)));

            Assert.Equal("RecibidoMyMelneno", Nodo(enviado, Dto + "EstadoProceso"));
            Assert.Equal("00", Nodo(enviado, Dto + "result_code"));
            // The number is the prefix followed by numeracion_erp 125 padded to nine digits:
            // "001-002" + "-" + "000000125".
            Assert.Equal("001-002-000000125", Nodo(enviado, Dto + "numeroComprobante"));
            Assert.Equal("Factura", Nodo(enviado, Dto + "tipoComprobante"));
            string clave = Nodo(enviado, Dto + "ClaveAcceso");
            // Expected key as the code builds it: fecha_documento written as day, month and
            // four-digit year, then "01", the Ruc, "1", the prefix without its hyphen ("001002"),
            // "000000125", "00000125" and "1". Only the first 48 characters are compared, so
            // anything after them is not pinned.
            Assert.Equal("15012026" + "01" + Ruc + "1" + "001002" + "000000125" + "00000125" + "1", clave.Substring(0, 48));
            Assert.Contains("<secuencial>000000125</secuencial>", Nodo(enviado, Dto + "XmlAutorizado"));

            // The state query relies on the bridge keeping the document between calls. result_code
            // moves from 00 (RecibidoMyMelneno) to 11 (Autorizado), and the authorised XML carries
            // the same key as numeroAutorizacion.
            SoapResponse estado = Estado(Nodo(enviado, Dto + "IdComprobante"));
            Assert.Equal("Autorizado", Nodo(estado, Dto + "EstadoProceso"));
            Assert.Equal("11", Nodo(estado, Dto + "result_code"));
            Assert.Equal("true", Nodo(estado, Dto + "isSuccess"));
            Assert.Contains("<numeroAutorizacion>" + clave + "</numeroAutorizacion>", Nodo(estado, Dto + "XmlAutorizado"));
        }

        [Fact]
        public void Estado_IdDesconocido_ErrorConCodigo99()
        {
            // An id the bridge has not seen gives an Error reply with code 99 rather than an
            // exception.
            SoapResponse estado = Estado("999");

            Assert.Equal("Error", Nodo(estado, Dto + "EstadoProceso"));
            Assert.Equal("99", Nodo(estado, Dto + "result_code"));
            Assert.Equal("No existe el comprobante 999", Nodo(estado, Dto + "MensajeError"));
        }
    }
}
