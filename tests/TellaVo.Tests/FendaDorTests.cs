/*
 * Drives the FENDADOR processor inside the shared Ecuador site. One test sends invoice 123 and
 * then queries its key. The other queries key 124, which is never sent. Both read fields under
 * respuesta/respuesta_facturador, where result_code 0 means accepted and 1 means the key is
 * unknown. The site is shared through the collection, so the second test holds only while no test
 * sends Clave124.
 */
using Tests.Shared;
using Xunit;
using static TellaVo.Tests.SitioEcuador;

namespace TellaVo.Tests
{
    /// <summary>FENDADOR: DocumentoXml and ConsultaAutXml, whose "code;message;detail" replies the provider turns into XML.</summary>
    [Collection("Ecuador B")]
    public class FendaDorTests
    {
        private readonly AspNetHost sitio;
        public FendaDorTests(SitioEcuador ecuador) { sitio = ecuador.Host; }

        private const string Respuesta = "respuesta/respuesta_facturador/";

        /// <summary>
        /// Builds an ESTADO_DOCUMENTO request whose filter carries only the access key. The key is
        /// concatenated into the XML unescaped, so it must contain no markup characters.
        /// </summary>
        private SoapResponse Estado(string claveAcceso)
        {
            return sitio.Run(() => ProcesarPeticiones_FendaDor.Procesar(Peticion("FENDADOR", "ESTADO_DOCUMENTO", "<consulta/>", "<filtros><clave_acceso>" + claveAcceso + "</clave_acceso></filtros>")));
        }

        [Fact]
        public void Enviar_YEstado_AutorizaLaClave()
        {
            SoapResponse enviado = sitio.Run(() => ProcesarPeticiones_FendaDor.Procesar(Peticion("FENDADOR", "ENVIAR_DOCUMENTO", Factura("000000123", Clave123), "<documment_type>FACTURAS</documment_type>")));
            Assert.Equal("0", Nodo(enviado, Respuesta + "result_code"));
            Assert.Equal("RECIBIDA", Nodo(enviado, Respuesta + "result_message"));
            Assert.Equal(Clave123, Nodo(enviado, Respuesta + "result_observations"));

            SoapResponse estado = Estado(Clave123);
            Assert.Equal("0", Nodo(estado, Respuesta + "result_code"));
            Assert.StartsWith("AUTORIZADO ", Nodo(estado, Respuesta + "result_message"));
            Assert.Equal(Clave123, Nodo(estado, Respuesta + "result_authorization_number"));
        }

        [Fact]
        public void Estado_ClaveNoRecibida_Codigo1()
        {
            SoapResponse estado = Estado(Clave124);

            Assert.Equal("1", Nodo(estado, Respuesta + "result_code"));
            Assert.Equal("NO EXISTE", Nodo(estado, Respuesta + "result_message"));
            Assert.Equal("CLAVE ACCESO NO REGISTRADA " + Clave124, Nodo(estado, Respuesta + "result_observations"));
        }
    }
}
