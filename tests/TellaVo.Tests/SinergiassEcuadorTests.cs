using Tests.Shared;
using Xunit;
using static TellaVo.Tests.SitioEcuador;

namespace TellaVo.Tests
{
    /// <summary>SINERGIASS: recepcionComprobante and consultarComprobante through the test client (PRUEBAS) and the
    /// production client (PRODUCCION), each against its own server.</summary>
    [Collection("Ecuador B")]
    public class SinergiassEcuadorTests
    {
        private readonly AspNetHost sitio;
        public SinergiassEcuadorTests(SitioEcuador ecuador) { sitio = ecuador.Host; }

        private const string Respuesta = "respuesta/respuesta_facturador/";

        /// <summary>
        /// Wraps the additional parameters around the fixed RUC and demo user. The ambiente value
        /// goes into environment_url and picks the test or production server. Sends leave
        /// claveAcceso empty, yet the answer's claveAcceso still matches the key inside the
        /// invoice.
        /// </summary>
        private SoapResponse Procesar(string proceso, string ambiente, string xml, string clave = "demo", string claveAcceso = "")
        {
            return sitio.Run(() => ProcesarPeticiones_SinergiassEcuador.Procesar(Peticion("SINERGIASS", proceso, xml,
                "<ruc>" + Ruc + "</ruc><usuario>demo</usuario><password>" + clave + "</password><documment_type>FACTURAS</documment_type>" +
                "<documment_type_code>01</documment_type_code><access_code>" + claveAcceso + "</access_code><environment_url>" + ambiente + "</environment_url>")));
        }

        [Fact]
        public void Pruebas_Enviar_YEstado_AutorizaElComprobante()
        {
            SoapResponse enviado = Procesar("ENVIAR_DOCUMENTO", "PRUEBAS", Factura("000000123", Clave123));
            Assert.Equal("RECIBIDA", Nodo(enviado, Respuesta + "estado"));
            Assert.Equal(Clave123, Nodo(enviado, Respuesta + "claveAcceso"));

            SoapResponse estado = Procesar("ESTADO_DOCUMENTO", "PRUEBAS", "<consulta/>", claveAcceso: Clave123);
            Assert.Equal("AUTORIZADO", Nodo(estado, Respuesta + "estado"));
            Assert.Equal(Clave123, Nodo(estado, Respuesta + "numeroAutorizacion"));
        }

        [Fact]
        public void Produccion_OtroServidor_YClaveErradaRechazada()
        {
            Assert.Equal("RECIBIDA", Nodo(Procesar("ENVIAR_DOCUMENTO", "PRODUCCION", Factura("000000124", Clave124)), Respuesta + "estado"));
            Assert.Equal("AUTORIZADO", Nodo(Procesar("ESTADO_DOCUMENTO", "PRODUCCION", "<consulta/>", claveAcceso: Clave124), Respuesta + "estado"));
            // The key was sent only to production, so the same query against PRUEBAS finds
            // nothing. It returns a message built from document type code 01 and the key.
            Assert.Equal("No existe el comprobante 01 " + Clave124, Nodo(Procesar("ESTADO_DOCUMENTO", "PRUEBAS", "<consulta/>", claveAcceso: Clave124), Respuesta + "mensaje"));

            // The invoice here has no claveAcceso and the password is not the demo one. The server
            // answers with estado ERROR and a credentials message instead of RECIBIDA.
            SoapResponse rechazado = Procesar("ENVIAR_DOCUMENTO", "PRODUCCION", Factura("000000125", null), clave: "otra");
            Assert.Equal("ERROR", Nodo(rechazado, Respuesta + "estado"));
            Assert.Equal("Usuario o clave incorrectos", Nodo(rechazado, Respuesta + "mensaje"));
        }
    }
}
