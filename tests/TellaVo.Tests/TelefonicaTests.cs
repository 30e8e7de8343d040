using System;
using Tests.Shared;
using Xunit;
using static TellaVo.Tests.SitioEcuador;

namespace TellaVo.Tests
{
    /// <summary>TELEFONICA (test environment): ebilling sends the voucher's bytes; getAuthorizedDocuments' reply is taken by the
    /// message inspector from the envelope (Helper_Telefonica.RespuestaTelefonica).</summary>
    [Collection("Ecuador B")]
    public class TelefonicaTests
    {
        private readonly AspNetHost sitio;
        public TelefonicaTests(SitioEcuador ecuador) { sitio = ecuador.Host; }

        /// <summary>
        /// Credentials shared by both calls of the first test. The password test builds its own
        /// parameters with a different password.
        /// </summary>
        private const string Credenciales = "<username>demo</username><password>demo</password><environment_url>PRUEBAS</environment_url>";

        [Fact]
        public void Enviar_YEstado_ListaElDocumentoAutorizado()
        {
            SoapResponse enviado = sitio.Run(() => ProcesarPeticiones_Telefonica.Procesar(Peticion("TELEFONICA", "ENVIAR_DOCUMENTO",
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Factura("000000123", Clave123),
                Credenciales + "<application_ws>ebilling</application_ws><file_name>FAC-001-002-123.xml</file_name><documment_type>FACTURAS</documment_type>")));
            Assert.Equal("RECIBIDA", Nodo(enviado, "respuesta/respuesta_facturador/respuesta/estado"));
            Assert.Equal("FAC-001-002-123.xml", Nodo(enviado, "respuesta/respuesta_facturador/respuesta/archivo"));

            SoapResponse estado = sitio.Run(() => ProcesarPeticiones_Telefonica.Procesar(Peticion("TELEFONICA", "ESTADO_DOCUMENTO", "<consulta/>",
                Credenciales + "<filtros><ruc>" + Ruc + "</ruc><documment_id>001-002-000000123</documment_id></filtros>")));
            // The status reply keeps its namespaced elements, so each step matches by
            // local-name(). The prefix stops inside a predicate, and each assertion closes it with
            // the element name and ']'.
            const string documento = "respuesta/respuesta_facturador/*[local-name()='getAuthorizedDocumentsResponse']//*[local-name()='document']/*[local-name()='";
            Assert.Equal(Clave123, Nodo(estado, documento + "authorizationNumber']"));
            Assert.Equal("AUTORIZADO", Nodo(estado, documento + "state']"));
        }

        [Fact]
        public void Enviar_PasswordErrado_SeRechaza()
        {
            var error = Assert.Throws<ArgumentException>(() => sitio.Run(() => ProcesarPeticiones_Telefonica.Procesar(Peticion("TELEFONICA", "ENVIAR_DOCUMENTO",
                Factura("000000124", Clave124), "<username>demo</username><password>otra</password><application_ws>ebilling</application_ws>"))));

            // The whole message is compared, including the digits that follow the text.
            Assert.Equal("Usuario o password incorrectos1000", error.Message);
        }
    }
}
