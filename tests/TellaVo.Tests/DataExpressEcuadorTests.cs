using Tests.Shared;
using Xunit;
using static TellaVo.Tests.SitioEcuador;

namespace TellaVo.Tests
{
    /// <summary>DATAEXPRESS_ECUADOR: recibeInfoXML and validarComprobante against the stand-in.</summary>
    [Collection("Ecuador B")]
    public class DataExpressEcuadorTests
    {
        private readonly AspNetHost sitio;
        public DataExpressEcuadorTests(SitioEcuador ecuador) { sitio = ecuador.Host; }

        private const string Respuesta = "respuesta/respuesta_facturador/respuesta/";

        [Fact]
        public void Enviar_YEstado_AutorizaElComprobanteRecibido()
        {
            SoapResponse enviado = sitio.Run(() => ProcesarPeticiones_DataExpressEcuador.Procesar(
                Peticion("DATAEXPRESS_ECUADOR", "ENVIAR_DOCUMENTO", Factura("000000123", Clave123), "<ruc>" + Ruc + "</ruc><documment_type>FACTURAS</documment_type>")));
            // An accepted send returns RECIBIDA with the access key. The later status query
            // reports AUTORIZADO, with that same key as the authorization number.
            Assert.Equal("RECIBIDA", Nodo(enviado, Respuesta + "estado"));
            Assert.Equal(Clave123, Nodo(enviado, Respuesta + "claveAcceso"));

            SoapResponse estado = sitio.Run(() => ProcesarPeticiones_DataExpressEcuador.Procesar(
                Peticion("DATAEXPRESS_ECUADOR", "ESTADO_DOCUMENTO", "<consulta/>", "<ruc>" + Ruc + "</ruc><clave_acceso>" + Clave123 + "</clave_acceso>")));
            Assert.Equal("AUTORIZADO", Nodo(estado, Respuesta + "estado"));
            Assert.Equal(Clave123, Nodo(estado, Respuesta + "numeroAutorizacion"));
        }

        [Fact]
        public void Enviar_ClaveConDigitoErrado_Devuelta_YEstadoDeClaveNoRecibida()
        {
            // Keeps the first 48 characters of Clave124 and sets the 49th to "0", giving a key
            // with a wrong check digit.
            string clave = Clave124.Substring(0, 48) + "0";
            SoapResponse enviado = sitio.Run(() => ProcesarPeticiones_DataExpressEcuador.Procesar(
                Peticion("DATAEXPRESS_ECUADOR", "ENVIAR_DOCUMENTO", Factura("000000124", clave), "<ruc>" + Ruc + "</ruc>")));
            Assert.Equal("DEVUELTA", Nodo(enviado, Respuesta + "estado"));
            Assert.Equal("CLAVE ACCESO INVALIDA: " + clave, Nodo(enviado, Respuesta + "mensaje"));

            SoapResponse estado = sitio.Run(() => ProcesarPeticiones_DataExpressEcuador.Procesar(
                Peticion("DATAEXPRESS_ECUADOR", "ESTADO_DOCUMENTO", "<consulta/>", "<ruc>" + Ruc + "</ruc><clave_acceso>" + clave + "</clave_acceso>")));
            // A returned (DEVUELTA) document is not kept, so its status reads NO EXISTE.
            Assert.Equal("NO EXISTE", Nodo(estado, Respuesta + "estado"));
        }
    }
}
