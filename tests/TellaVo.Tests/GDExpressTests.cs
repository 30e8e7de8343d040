/*
 * Drives the GDEXPRESS process through the shared Central America site. Each call builds a SOAP
 * request, runs ProcesarPeticiones_GDExpress inside the hosted domain and returns the answer XML,
 * which the tests read by XPath. Documento and Parametros build the request body and its options.
 * Caf writes a freshly keyed CAF file into the fixture's CAF folder, which the host reads as
 * GDEXPRESS_URL_CAF, so offline stamping needs Caf called before the sending. The offline test
 * sends the same document twice, the second time carrying the TED that the first sending returned.
 */
using System;
using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Xunit;
using static TellaVo.Tests.SitioCentroamerica;

namespace TellaVo.Tests
{
    /// <summary>GDEXPRESS (ProcesarPeticiones_GDExpress) through the GDE SDK stand-in against the DTEBox stand-in; the offline TED from a CAF made here.</summary>
    [Collection("Centroamerica")]
    public class GDExpressTests
    {
        /// <summary>
        /// Every answer is read under this root; the tests append the node path below it.
        /// </summary>
        private const string R = "/respuesta/respuesta_facturador/";
        private readonly SitioCentroamerica sitio;
        public GDExpressTests(SitioCentroamerica sitio) { this.sitio = sitio; }

        private string Procesar(string proceso, string xml, string parametros)
        {
            // Peticion wraps the options in parametros_adicionales, so Parametros returns only the
            // inner elements.
            SoapRequest request = Peticion("GDEXPRESS", proceso, xml, parametros);
            return sitio.Host.Run(() => ProcesarPeticiones_GDExpress.Procesar(request)).Xml;
        }

        /// <summary>A document of issuer 76123456-0 to 66666666-6 with one line; a factura (33) adds its net, VAT and activity, as does a
        /// note referring to one (tipoRef: the referred document's type).</summary>
        private static string Documento(string tipo, int folio, int total, string ted = null, string tipoRef = null)
        {
            // A factura and a note referring to one both get the activity, net 1000, VAT rate 19
            // and VAT 190, and their line is priced 1000. For these the callers pass 1190 as the
            // total, which is 1000 plus 190.
            bool factura = tipo == "33" || tipoRef == "33";
            // The TED is escaped before it goes into Valor, so it travels as text inside the
            // document rather than as child elements.
            return "<DocumentStructure><m_Encabezado><TipoDTE>" + tipo + "</TipoDTE><Folio>" + folio + "</Folio><NroResolucion>80</NroResolucion>" +
                   "<FchResolucion>2014-08-22T00:00:00</FchResolucion><FchEmis>2024-05-10T00:00:00</FchEmis><RUTEmisor>76123456-0</RUTEmisor>" +
                   "<RznSoc>Demo CL SpA</RznSoc><GiroEmis>Servicios</GiroEmis>" + (factura ? "<m_Acteco><int>620200</int></m_Acteco>" : "") +
                   "<DirOrigen>Av. Uno 100</DirOrigen><CmnaOrigen>Santiago</CmnaOrigen><RUTRecep>66666666-6</RUTRecep><RznSocRecep>Cliente CL</RznSocRecep>" +
                   "<MntTotal>" + total + "</MntTotal>" + (factura ? "<MntNeto>1000</MntNeto><TasaIVA>19</TasaIVA><IVA>190</IVA><m_ImptoReten />" : "") +
                   "</m_Encabezado><m_Detalle><Detalle><NroLinDet>1</NroLinDet><NmbItem>Servicio mensual</NmbItem><MontoItem>" + (factura ? 1000 : total) +
                   "</MontoItem><QtyItem>1</QtyItem><PrcItem>" + (factura ? 1000 : total) + "</PrcItem><CodImpAdic /></Detalle></m_Detalle>" +
                   (tipoRef == null ? "<m_Referencia />" : "<m_Referencia><Referencia><NroLinRef>1</NroLinRef><TpoDocRef>" + tipoRef + "</TpoDocRef><FolioRef>7</FolioRef>" +
                   "<FchRef>2024-05-10T00:00:00</FchRef><CodRef>1</CodRef><RazonRef>Anula</RazonRef></Referencia></m_Referencia>") +
                   "<m_Personalizado />" + (ted == null ? "" : "<m_Ted><Valor>" + System.Security.SecurityElement.Escape(ted) + "</Valor></m_Ted>") + "</DocumentStructure>";
        }

        private string Parametros(bool offline, string clave = "clave-cl")
        {
            return "<password>" + clave + "</password><environment_url>PRUEBAS</environment_url><isBoletaOffLine>" + (offline ? "true" : "false") + "</isBoletaOffLine>";
        }

        [Fact]
        public void BoletaYFactura_SeTimbranYSeConsultaSuEstadoFiscal()
        {
            // Folios 41 and 42 are looked up again below by issuer, folio and type.
            string boleta = Procesar("ENVIAR_DOCUMENTO", Documento("39", 41, 5990), Parametros(false));
            string factura = Procesar("ENVIAR_DOCUMENTO", Documento("33", 42, 1190), Parametros(false));

            Assert.Equal("0", Nodo(boleta, R + "ExisteError"));
            Assert.Equal("5990", Nodo(boleta, R + "Ted/Valor/TED/DD/MNT"));
            Assert.Equal("33", Nodo(factura, R + "Ted/Valor/TED/DD/TD"));
            // The status query names the document by issuer, folio and type. The boleta reports
            // Recibida while the factura reports DTE Aceptado.
            string estado = Procesar("ESTADO_DOCUMENTO", "<GDExpress><RutEmisor>76123456-0</RutEmisor><Folio>41</Folio><TpoDoc>39</TpoDoc></GDExpress>", Parametros(false));
            Assert.Equal("0", Nodo(estado, R + "ExisteError"));
            Assert.Equal("Recibida", Nodo(estado, R + "Descripcion"));
            estado = Procesar("ESTADO_DOCUMENTO", "<GDExpress><RutEmisor>76123456-0</RutEmisor><Folio>42</Folio><TpoDoc>33</TpoDoc></GDExpress>", Parametros(false));
            Assert.Equal("DTE Aceptado", Nodo(estado, R + "Descripcion"));

            // With a key other than the configured one, the sending throws instead of answering
            // with ExisteError, and the message comes through unchanged.
            var error = Assert.ThrowsAny<Exception>(() => Procesar("ENVIAR_DOCUMENTO", Documento("39", 43, 5990), Parametros(false, "otra")));
            Assert.Equal("AuthKey invalida", error.Message);
        }

        /// <summary>A CAF of issuer 76123456-0 for folios 1 to 100 of the type, with a key made here.</summary>
        private void Caf(string tipo)
        {
            // Each call makes a fresh 1024-bit RSA pair. The private half goes into the file as
            // PEM, and the public modulus and exponent go into RSAPK as unsigned big-endian bytes
            // in base64.
            var generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair llaves = generador.GenerateKeyPair();
            var pem = new StringWriter();
            new PemWriter(pem).WriteObject(llaves);
            var publica = (RsaKeyParameters)llaves.Public;
            // The fixture only names the folder, so it is created here before the first file is
            // written.
            Directory.CreateDirectory(sitio.Caf);
            // The file name carries the issuer, the type and the folio range 1 to 100; the folios
            // used offline (7, 8 and 9) fall inside it.
            File.WriteAllText(Path.Combine(sitio.Caf, "76123456-0&" + tipo + "&1&100&.xml"),
                "<AUTORIZACION><CAF version=\"1.0\"><DA><RE>76123456-0</RE><RS>DEMO CL SPA</RS><TD>" + tipo + "</TD><RNG><D>1</D><H>100</H></RNG><FA>2024-01-02</FA><RSAPK><M>" +
                Convert.ToBase64String(publica.Modulus.ToByteArrayUnsigned()) + "</M><E>" + Convert.ToBase64String(publica.Exponent.ToByteArrayUnsigned()) +
                "</E></RSAPK><IDK>100</IDK></DA></CAF><RSASK>" + pem + "</RSASK></AUTORIZACION>");
        }

        [Fact]
        public void BoletaOffline_TimbraConElCafYLaEnviaConSuTed()
        {
            Caf("39");
            // The first sending carries no TED, so the service stamps folio 7 with the CAF and
            // returns the TED.
            string timbre = Procesar("ENVIAR_DOCUMENTO", Documento("39", 7, 2500), Parametros(true));
            // The TED element is taken whole; Documento escapes it into Valor for the second
            // sending.
            string ted = new System.Xml.XmlDocument { InnerXml = timbre }.SelectSingleNode(R + "Ted/Valor/TED").OuterXml;
            string envio = Procesar("ENVIAR_DOCUMENTO", Documento("39", 7, 2500, ted), Parametros(true));

            Assert.Equal("0", Nodo(envio, R + "ExisteError"));
            // The signature value must be the same in both answers.
            Assert.Equal(Nodo(timbre, R + "Ted/Valor/TED/FRMT"), Nodo(envio, R + "Ted/Valor/TED/FRMT"));
        }

        [Fact]
        public void NotaDeFactura_TrasUnaNotaDeBoleta_NoSeTimbraConElCaf()
        {
            // Only a type 61 CAF exists here. The note referring to a boleta, sent offline as
            // folio 8, comes back with a TED of type 61.
            Caf("61");
            Assert.Equal("61", Nodo(Procesar("ENVIAR_DOCUMENTO", Documento("61", 8, 2500, tipoRef: "39"), Parametros(true)), R + "Ted/Valor/TED/DD/TD"));

            // The note of a factura goes to the online sending, which in offline mode stamps it as it does a factura.
            Assert.Equal("0", Nodo(Procesar("ENVIAR_DOCUMENTO", Documento("61", 9, 1190, tipoRef: "33"), Parametros(true)), R + "ExisteError"));
        }
    }
}
