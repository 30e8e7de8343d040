/*
 * Sends Guatemalan invoices through the FACTURADOR UNIVERSAL processor, with INFILE chosen in the
 * parameters, inside the shared Central America site. The first test certifies invoice 301 and
 * reads it back from the local store by its uuid. It then probes a missing code and resends 301 to
 * get the duplicate error. The second test uses a wrong certificate password, so signing fails.
 */
using System;
using System.Text;
using TellaVo._Code.Universal.FacturadorUniversal;
using Xunit;
using static TellaVo.Tests.SitioCentroamerica;

namespace TellaVo.Tests
{
    /// <summary>FACTURADOR UNIVERSAL + INFILE (ProcesarPeticiones_InfileGuatemala): signing and certification against the Infile stand-in,
    /// the local store of certified answers and ConsultarDocumentos from it.</summary>
    [Collection("Centroamerica")]
    public class InfileTests
    {
        private const string R = "/respuesta/respuesta_facturador/Response/";
        private readonly SitioCentroamerica sitio;
        public InfileTests(SitioCentroamerica sitio) { this.sitio = sitio; }

        /// <summary>
        /// The certificate password is sent encoded with IniCryptClass.Encode. Any value other than
        /// "firma-gt" makes the signing step throw, as the second test checks.
        /// </summary>
        private string Procesar(string proceso, string xml, string claveCertificado = "firma-gt")
        {
            SoapRequest request = Peticion("FACTURADOR UNIVERSAL", proceso, xml, "<facturador_electronico>INFILE</facturador_electronico><username>emisor-gt</username>" +
                                           "<password>llave-gt</password><password_certificado>" + IniCryptClass.Encode(claveCertificado) + "</password_certificado>");
            return sitio.Host.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(request)).Xml;
        }

        private static string Factura(string numero)
        {
            return "<Facture><documento><encabezado><clasificacion tipo_documento=\"FACTURA\" fecha_documento=\"2024-05-10T09:00:00-06:00\" />" +
                   "<numero_documento numeracion_prefijo=\"FA\" numeracion_erp=\"" + numero + "\" /><emisor numero_identificacion=\"12345678\" razon_social=\"Demo GT S.A.\" />" +
                   "<receptor numero_identificacion=\"CF\" razon_social=\"Consumidor Final\" /></encabezado></documento></Facture>";
        }

        [Fact]
        public void Enviar_FirmaCertificaGuardaYSeConsultaDeLaBaseLocal()
        {
            string envio = Procesar("ENVIAR_DOCUMENTO", Factura("301"));

            // Code 11 marks a certified document here, while 99 marks a rejected repeat.
            Assert.Equal("11", Nodo(envio, R + "result_code"));
            string uuid = Nodo(envio, R + "uuid");
            // xml_certificado is the base64 of the signed, certified UTF-8 XML. Its Certificacion
            // element must repeat the uuid and serie from the reply.
            string certificado = Encoding.UTF8.GetString(Convert.FromBase64String(Nodo(envio, R + "xml_certificado")));
            Assert.Contains("NITEmisor=\"12345678\"", certificado);
            Assert.Contains("<SignatureValue>", certificado);
            Assert.Contains("<Certificacion NumeroAutorizacion=\"" + uuid + "\" Serie=\"" + Nodo(envio, R + "serie") + "\"", certificado);

            string consulta = Procesar("ESTADO_DOCUMENTO", "<Listar><code>" + uuid + "</code></Listar>");
            Assert.Equal(uuid, Nodo(consulta, R + "uuid"));
            Assert.Equal(Nodo(envio, R + "numero"), Nodo(consulta, R + "numero"));
            // BUSCAR_DOCUMENTO for an unknown code answers with a descripcion instead of throwing.
            Assert.StartsWith("No se encontró el documento en la base local", Nodo(Procesar("BUSCAR_DOCUMENTO", "<Listar><code>NINGUNO</code></Listar>"), R + "descripcion"));

            // Invoice 301 was certified above, so its identifier FA301 (prefix plus ERP number) is
            // refused.
            string repetido = Procesar("ENVIAR_DOCUMENTO", Factura("301"));
            Assert.Equal("99", Nodo(repetido, R + "result_code"));
            Assert.Equal("El identificador FA301 ya fue certificado", Nodo(repetido, R + "descripcion_errores/descripcion_error"));
        }

        [Fact]
        public void Enviar_ClaveDeCertificadoErrada_FallaLaFirma()
        {
            var error = Assert.ThrowsAny<Exception>(() => Procesar("ENVIAR_DOCUMENTO", Factura("302"), "otra"));

            Assert.StartsWith("GC01 - Error al generar la frma del documento - Alias o llave del certificado de firma incorrectos", error.Message);
        }
    }
}
