using TellaVo._Code.Costa_Rica;
using Tests.Shared;
using Xunit;
using static TellaVo.Tests.SitioCentroamerica;

namespace TellaVo.Tests
{
    /// <summary>FACTCOSTARICA + SAP (FE_CostaRica_General -> FE_CostaRica_SAP) against the Costa Rica SAP REST stand-in.</summary>
    [Collection("Centroamerica")]
    public class CostaRicaSapTests
    {
        private const string Dto = "/respuesta/respuesta_facturador/DtoResponseComprobanteCR/";
        private readonly SitioCentroamerica sitio;
        public CostaRicaSapTests(SitioCentroamerica sitio) { this.sitio = sitio; }

        /// <summary>
        /// Only the password varies: the default "clave-sap" is accepted, and another value gets
        /// Unauthorized, as the second test shows.
        /// </summary>
        private string Procesar(string proceso, string xml, string password = "clave-sap")
        {
            SoapRequest request = Peticion("FACTCOSTARICA", proceso, xml, "<facturador_electronico>SAP</facturador_electronico><username>sap</username>" +
                                                                         "<password>" + password + "</password><environment_url>PRUEBAS</environment_url>");
            return sitio.Host.Run(() => FE_CostaRica_General.Procesar(request)).Xml;
        }

        [Fact]
        public void EnviarYConsultar_RecibeElDocumentoYDevuelveSuIdElectronico()
        {
            string envio = Procesar("ENVIAR_DOCUMENTO", "<Documentos><Factura><DocNum>7001</DocNum><ID_Factura>F-7001</ID_Factura><Origen_Doc>SAP</Origen_Doc></Factura></Documentos>");

            // Sending only records the document; the authorized state and its access key appear on
            // the later query.
            Assert.Equal("RecibidoEnProceso", Nodo(envio, Dto + "EstadoProceso"));
            string consulta = Procesar("ESTADO_DOCUMENTO", "<Consulta><Documento><DocNum>7001</DocNum><ID_Factura>F-7001</ID_Factura><Origen_Doc>SAP</Origen_Doc></Documento></Consulta>");
            Assert.Equal("Autorizado", Nodo(consulta, Dto + "EstadoProceso"));
            Assert.Matches("^0010000101[0-9]{10}$", Nodo(consulta, Dto + "ClaveAcceso"));

            // Sending DocNum 7001 again is refused even without ID_Factura, and the refusal names
            // the DocNum.
            string repetido = Procesar("ENVIAR_DOCUMENTO", "<Documentos><Factura><DocNum>7001</DocNum></Factura></Documentos>");
            Assert.Equal("Error", Nodo(repetido, Dto + "EstadoProceso"));
            Assert.Equal("El documento 7001 ya fue registrado", Nodo(repetido, Dto + "MensajeError"));
            Assert.Equal("Documento 7999 no encontrado", Nodo(Procesar("BUSCAR_DOCUMENTO", "<Consulta><Documento><DocNum>7999</DocNum></Documento></Consulta>"), Dto + "MensajeError"));
        }

        [Fact]
        public void ClaveErrada_NoObtieneTokenYNoMuestraLaClave()
        {
            string respuesta = Procesar("ENVIAR_DOCUMENTO", "<Documentos />", "otra");

            Assert.Equal("Error", Nodo(respuesta, Dto + "EstadoProceso"));
            // The error text repeats the user but shows the password as eight asterisks.
            Assert.EndsWith("usuario: sap, password: ********. Error Servicio: Unauthorized", Nodo(respuesta, Dto + "MensajeError"));
        }
    }
}
