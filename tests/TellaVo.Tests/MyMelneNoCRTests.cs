/*
 * Sends Costa Rica invoices to the MYSATCOM_CR process, either directly or through FACTURADOR
 * UNIVERSAL with MYSATCOM_CR chosen in its facturador_electronico option. Each test then reads the
 * comprobante back by the id that the sending returned. The direct test shows that an invoice
 * whose Clave does not hold its NumeroConsecutivo is rejected. The universal test shows the Clave
 * and consecutive being built from the Facture's numbering prefix and ERP number.
 */
using TellaVo._Code.Universal.FacturadorUniversal;
using Xunit;
using static TellaVo.Tests.SitioCentroamerica;

namespace TellaVo.Tests
{
    /// <summary>MYSATCOM_CR (ProcesarPeticiones_MyMelneNoCR) against the MyMelneNo CR bridge stand-in, direct and through FACTURADOR UNIVERSAL.</summary>
    [Collection("Centroamerica")]
    public class MyMelneNoCRTests
    {
        private readonly SitioCentroamerica sitio;
        public MyMelneNoCRTests(SitioCentroamerica sitio) { this.sitio = sitio; }

        /// <summary>A Hacienda invoice of issuer 3101234567; its Clave holds the consecutive number CLAVE_CONSECUTIVO.</summary>
        private static string Factura(string consecutivo, string claveConsecutivo)
        {
            // The Clave is a fixed prefix, then claveConsecutivo, then a fixed suffix. Passing a
            // claveConsecutivo that differs from consecutivo gives a mismatched pair.
            return "<FacturaElectronica xmlns=\"https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.3/facturaElectronica\"><Clave>506100524003101234567" +
                   claveConsecutivo + "100000025</Clave><NumeroConsecutivo>" + consecutivo + "</NumeroConsecutivo><FechaEmision>2024-05-10</FechaEmision>" +
                   "<Emisor><Nombre>Demo CR S.A.</Nombre><Identificacion><Tipo>02</Tipo><Numero>3101234567</Numero></Identificacion></Emisor></FacturaElectronica>";
        }

        private string Procesar(string facturador, string proceso, string xml, string parametros = "")
        {
            SoapRequest request = Peticion(facturador, proceso, xml, parametros);
            // Only MYSATCOM_CR goes straight to its own processor; any other name is sent to the
            // universal one.
            return facturador == "MYSATCOM_CR" ? sitio.Host.Run(() => ProcesarPeticiones_MyMelneNoCR.Procesar(request)).Xml
                                               : sitio.Host.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(request)).Xml;
        }

        [Fact]
        public void EnviarYBuscar_Directo_AutorizaYDevuelveElComprobantePorSuId()
        {
            // Both arguments are equal, so the Clave holds the document's own consecutive.
            string envio = Procesar("MYSATCOM_CR", "ENVIAR_DOCUMENTO", Factura("00100001010000000031", "00100001010000000031"));

            string dto = "/respuesta/respuesta_facturador/DtoResponseComprobanteCR/";
            Assert.Equal("Autorizado", Nodo(envio, dto + "EstadoProceso"));
            // The id returned by the sending is the only key that BUSCAR_DOCUMENTO is given.
            string id = Nodo(envio, dto + "IdComprobanteSAT");
            string consulta = Procesar("MYSATCOM_CR", "BUSCAR_DOCUMENTO", "<Requerimiento><IdComprobante>" + id + "</IdComprobante></Requerimiento>");
            // The returned access key is the Clave exactly as Factura built it: prefix, the
            // consecutive ending in 0031, then the suffix.
            Assert.Equal("50610052400310123456700100001010000000031100000025", Nodo(consulta, dto + "ClaveAcceso"));
            Assert.Contains("<NumeroConsecutivo>00100001010000000031</NumeroConsecutivo>", Nodo(consulta, dto + "XmlAutorizado"));

            // A consecutive ending in 0032 is sent with a Clave holding 0099. The answer still
            // comes back, marked Rechazado, instead of throwing.
            string rechazo = Procesar("MYSATCOM_CR", "ENVIAR_DOCUMENTO", Factura("00100001010000000032", "00100001010000000099"));
            Assert.Equal("Rechazado", Nodo(rechazo, dto + "EstadoProceso"));
            Assert.Equal("El NumeroConsecutivo no corresponde a la Clave", Nodo(rechazo, dto + "MensajeError"));
        }

        [Fact]
        public void EnviarYBuscar_PorFacturadorUniversal_ArmaLaClaveYMarcaElResultado()
        {
            // Only the type, date, numbering prefix, ERP number and issuer are given; the Clave
            // and the consecutive are derived from them.
            string facture = "<Facture><documento><encabezado><clasificacion tipo_documento=\"FACTURA\" fecha_documento=\"2024-05-10\" />" +
                             "<numero_documento numeracion_prefijo=\"00100001\" numeracion_erp=\"25\" />" +
                             "<emisor numero_identificacion=\"3101234567\" razon_social=\"Demo CR S.A.\" /></encabezado></documento></Facture>";
            const string parametros = "<facturador_electronico>MYSATCOM_CR</facturador_electronico>";

            string envio = Procesar("FACTURADOR UNIVERSAL", "ENVIAR_DOCUMENTO", facture, parametros);

            string dto = "/respuesta/respuesta_facturador/DtoResponseComprobanteCR/";
            // The universal route adds result_code and isSuccess to the provider's answer.
            Assert.Equal("11", Nodo(envio, dto + "result_code"));
            Assert.Equal("true", Nodo(envio, dto + "isSuccess"));
            // Worked example: prefix 00100001 and ERP number 25 yield the consecutive
            // 00100001010000000025, which ends in 25 padded to ten digits. The Clave wraps that
            // consecutive in the same fixed prefix and suffix that the direct Factura uses.
            Assert.Equal("50610052400310123456700100001010000000025100000025", Nodo(envio, dto + "ClaveAcceso"));
            string requerimiento = "<Requerimiento><IdComprobante>" + Nodo(envio, dto + "IdComprobanteSAT") + "</IdComprobante></Requerimiento>";
            // Both the search and the status process, sent through the universal route with the
            // same options, return the consecutive for the id.
            foreach (string proceso in new[] { "BUSCAR_DOCUMENTO", "ESTADO_DOCUMENTO" })
                Assert.Equal("00100001010000000025", Nodo(Procesar("FACTURADOR UNIVERSAL", proceso, requerimiento, parametros), dto + "numeroComprobante"));
        }
    }
}
