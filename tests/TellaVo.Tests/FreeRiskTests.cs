/*
 * Runs the FREERISK 1.0 and FREERISK_2 processors inside an ASP.NET site whose provider calls go
 * to a local ProvidersStandIn process seeded with a user, a password and a token. The Entorno
 * fixture is shared by every test in the class: it starts that host, exports a public certificate
 * from a test PKCS#12 file into a temp .cer, and releases all three at the end. Tests build the
 * request XML with Parametros or Parametros2, send it through Procesar and read results by node
 * name under respuesta_facturador. Each test uses its own invoice number, because the shared
 * provider reports a second send of a number as a duplicate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Tests.Shared;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>
    /// FREERISK version 1.0 (SOAP with the WS-Security header of InspectorBehavior) and version 2 (REST, FREERISK_2) behind the
    /// licence check, in the site's ASP.NET domain, against stubs/Providers/FreeRisk.cs and FreeRisk2.cs.
    /// </summary>
    public class FreeRiskTests : IClassFixture<FreeRiskTests.Entorno>
    {
        public sealed class Entorno : IDisposable
        {
            /// <summary>
            /// The provider process starts with these three key=value settings. They match the
            /// username, password and token the tests send, so changing one side means changing the
            /// other.
            /// </summary>
            public readonly ProvidersStandIn Proveedores = new ProvidersStandIn("freerisk.usuario=emisor", "freerisk.clave=secreto", "freerisk2.token=tk-2024");
            public readonly AspNetHost Sitio;
            /// <summary>
            /// A fresh GUID in the file name keeps runs from sharing the file. Parametros sends
            /// this path as certificate_path.
            /// </summary>
            public readonly string Certificado = Path.Combine(Path.GetTempPath(), "freerisk-" + Guid.NewGuid().ToString("N") + ".cer");

            public Entorno()
            {
                Sitio = new AspNetHost(proveedores: Proveedores.Port);
                string p12 = Path.Combine(AspNetHost.Raiz(), "tests", "ZeusXadesNetClases.Tests", "firma.p12");
                // Only the public part (X509ContentType.Cert) is written, so the .cer holds no
                // private key. The password argument is what opens the .p12.
                File.WriteAllBytes(Certificado, new X509Certificate2(p12, "clave").Export(X509ContentType.Cert));
            }

            public void Dispose()
            {
                Sitio.Dispose();
                Proveedores.Dispose();
                File.Delete(Certificado);
            }
        }

        private readonly Entorno entorno;
        public FreeRiskTests(Entorno entorno) { this.entorno = entorno; }

        /// <summary>The access key of invoice 001-001-SECUENCIAL (201 to 206, their modulo-11 check digits in the string).</summary>
        private static string Clave(string secuencial) { return "150320240117900112230011001001" + secuencial + "123456781" + "941506"[int.Parse(secuencial) - 201]; }
        /// <summary>
        /// Reuses SRITests.Factura, giving it the key built by Clave.
        /// </summary>
        private static string Factura(string secuencial) { return SRITests.Factura(secuencial, Clave(secuencial)); }

        /// <summary>
        /// The optional clave becomes the password, and any value other than "secreto" fails
        /// authentication at the provider. ambiente fills environment_url. extra is spliced in just
        /// before the closing tag, for file names or filtros.
        /// </summary>
        private string Parametros(string ambiente, string extra, string clave = "secreto")
        {
            return "<parametros_adicionales><version>1.0</version><username>emisor</username><password>" + clave + "</password><certificate_path>" +
                   entorno.Certificado + "</certificate_path><efactura_service>ECUADOR</efactura_service><company_tax_id_country>EC</company_tax_id_country>" +
                   "<company_tax_id_type>RUC</company_tax_id_type><company_tax_id_number>1790011223001</company_tax_id_number><environment_url>" + ambiente +
                   "</environment_url><file_mime_type>application/zip</file_mime_type><file_format_type>XML</file_format_type><reference>REF-1</reference>" + extra +
                   "</parametros_adicionales>";
        }

        private XmlDocument Procesar(string facturador, string proceso, string peticion, string parametros)
        {
            var request = new SoapRequest { Facturador = facturador, Proceso = proceso, Xml_peticion = peticion, Xml_parametros_adicionales = parametros };
            // FREERISK_2 requests go to the REST processor and every other facturador to the 1.0
            // SOAP one, both run through the site. The returned Xml is then parsed, so a reply
            // that is not XML makes LoadXml throw.
            SoapResponse r = facturador == "FREERISK_2" ? entorno.Sitio.Run(() => ProcesarPeticiones_FreeRiskEcuador_2.Procesar(request))
                                                        : entorno.Sitio.Run(() => ProcesarPeticiones_FreeRiskEcuador.Procesar(request));
            var xml = new XmlDocument();
            xml.LoadXml(r.Xml);
            return xml;
        }

        private XmlDocument Enviar(string ambiente, string secuencial)
        {
            return Procesar("FREERISK", "ENVIAR_DOCUMENTO", Factura(secuencial),
                Parametros(ambiente, "<file_name>" + secuencial + ".xml</file_name><zip_name>" + secuencial + ".zip</zip_name><documment_type>FACTURAS</documment_type>"));
        }

        /// <summary>
        /// The descendant search lets nodo be a path such as xml_data/autorizacion/estado. A
        /// missing node throws NullReferenceException rather than failing an assertion.
        /// </summary>
        private static string Valor(XmlDocument xml, string nodo) { return xml.SelectSingleNode("//respuesta_facturador//" + nodo).InnerText; }

        [Fact]
        public void EnviarDocumento_ValidaComprimeYPublica()
        {
            XmlDocument r = Enviar("PRUEBAS", "000000201");

            Assert.Equal("1", Valor(r, "result_code"));
            Assert.Equal("Documento 001-001-000000201 autorizado", Valor(r, "result_observations"));
            // Sending the same number again returns result_code 0 with "Documento duplicado". Here
            // 1 is success and 0 is the rejection.
            XmlDocument otra = Enviar("PRUEBAS", "000000201");
            Assert.Equal("0", Valor(otra, "result_code"));
            Assert.Equal("Documento duplicado", Valor(otra, "result_message"));
        }

        [Fact]
        public void EnviarDocumento_XsdOCredencialesInvalidas_SeRechaza()
        {
            string mala = Factura("000000202").Replace("<cantidad>2</cantidad>", "<cantidad>dos</cantidad>");
            // The non-numeric cantidad makes the call throw, and the message names the element.
            var xsd = Assert.ThrowsAny<Exception>(() => Procesar("FREERISK", "ENVIAR_DOCUMENTO", mala, Parametros("PRUEBAS", "<file_name>f.xml</file_name><documment_type>FACTURAS</documment_type>")));
            Assert.Contains("cantidad", xsd.Message);

            // Password "otra" differs from the provider's freerisk.clave, so the WS-Security token
            // is refused.
            var wsse = Assert.ThrowsAny<Exception>(() => Procesar("FREERISK", "ENVIAR_DOCUMENTO", Factura("000000202"),
                Parametros("PRUEBAS", "<file_name>f.xml</file_name><documment_type>FACTURAS</documment_type>", "otra")));
            Assert.Contains("The security token could not be authenticated or authorized", wsse.Message);
        }

        [Fact]
        public void EstadoDocumento_Produccion_AutorizadoONoEncontrado()
        {
            // The send's reply is ignored. The call only places document 203 in the PRODUCCION
            // environment, so the state query can find it.
            Enviar("PRODUCCION", "000000203");

            XmlDocument r = Procesar("FREERISK", "ESTADO_DOCUMENTO", "<x/>", Parametros("PRODUCCION", "<filtros><documment_type>01</documment_type><documment_id>001-001-000000203</documment_id></filtros>"));
            Assert.Equal("AUTOR", Valor(r, "result_code"));
            Assert.Equal("AUTORIZADO POR SRI", Valor(r, "result_message"));
            Assert.Equal(Clave("000000203"), Valor(r, "result_access_code"));

            // The same id asked for in PRUEBAS is not found, which shows the provider keeps each
            // environment apart.
            XmlDocument pruebas = Procesar("FREERISK", "ESTADO_DOCUMENTO", "<x/>", Parametros("PRUEBAS", "<filtros><documment_id>001-001-000000203</documment_id></filtros>"));
            Assert.Equal("NO ENCONTRADO EN LA PLATAFORMA", Valor(pruebas, "result_message"));
        }

        [Fact]
        public void ListarDocumentos_DevuelveElXmlAutorizadoYElPdf()
        {
            Enviar("PRUEBAS", "000000204");

            XmlDocument r = Procesar("FREERISK", "LISTAR_DOCUMENTOS", "<x/>", Parametros("PRUEBAS", "<filtros><documment_id>001-001-000000204</documment_id></filtros>"));

            Assert.Equal("1", Valor(r, "result_code"));
            Assert.Equal("001-001-000000204.zip", Valor(r, "file_name"));
            Assert.Equal("AUTORIZADO", Valor(r, "xml_data/autorizacion/estado"));
            Assert.Contains("<secuencial>000000204</secuencial>", Valor(r, "xml_data/autorizacion/comprobante"));
            // pdf_data is base64. ASCII decoding is enough to check the header and a text-drawing
            // operator that carries the access key.
            string pdf = Encoding.ASCII.GetString(Convert.FromBase64String(Valor(r, "pdf_data")));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("(FACTURA 001-001-000000204 - AUTORIZACION " + Clave("000000204") + ") Tj", pdf);
            // Removes the zip named in file_name from the temp folder.
            File.Delete(Path.Combine(Path.GetTempPath(), "001-001-000000204.zip"));
        }

        [Fact]
        public void EnviarCliente_PublicaElTxtDelCliente()
        {
            string cliente = "<cliente><alta>S</alta><razonSocial>Eva Torres</razonSocial><codDoc>05</codDoc><numeroDoc>1712345678</numeroDoc>" +
                             "<email>eva@example.com</email><ambiente>1</ambiente></cliente>";
            XmlDocument r = Procesar("FREERISK", "ENVIAR_CLIENTE", cliente, Parametros("PRUEBAS", "<file_name>cliente.txt</file_name><zip_name>cliente.zip</zip_name><documment_type>CLIENTES</documment_type>"));

            Assert.Equal("1", Valor(r, "result_code"));
            Assert.Equal("Cliente 1712345678 registrado", Valor(r, "result_observations"));
            // Without email, and with empty extra parameters, the call throws. The message checked
            // is the one about the missing email.
            var falta = Assert.ThrowsAny<Exception>(() => Procesar("FREERISK", "ENVIAR_CLIENTE", cliente.Replace("<email>eva@example.com</email>", ""), Parametros("PRUEBAS", "")));
            Assert.Equal("La propiedad 'email' no puede ser vacia.", falta.Message);
        }

        private string Parametros2(string extra)
        {
            // The REST base URL points at the freerisk2/ path of the provider process. The token
            // and comprobante_id come in through extra.
            return "<parametros_adicionales><version>2.0</version><url_facturador>" + entorno.Proveedores.Url + "freerisk2/</url_facturador>" +
                   "<url_metodo_carga_documento>api/comprobantes</url_metodo_carga_documento><url_metodo_estado_documento>api/comprobantes/estado</url_metodo_estado_documento>" +
                   "<cliente_ruc>1712345678001</cliente_ruc><cliente_nombre>Eva Torres</cliente_nombre><cliente_email>eva@example.com</cliente_email>" + extra + "</parametros_adicionales>";
        }

        [Fact]
        public void FreeRisk2_EnviarYEstadoPorRest()
        {
            string clave = Clave("000000205");
            XmlDocument r = Procesar("FREERISK_2", "ENVIAR_DOCUMENTO", Factura("000000205"), Parametros2("<token>tk-2024</token>"));
            Assert.Equal("AUTORIZADO", Valor(r, "freerisk2/EstadoAutorizado"));
            Assert.Equal(clave, Valor(r, "freerisk2/NumeroAutorizacion"));

            XmlDocument estado = Procesar("FREERISK_2", "ESTADO_DOCUMENTO", "<x/>", Parametros2("<token>tk-2024</token><comprobante_id>" + clave + "</comprobante_id>"));
            Assert.Equal("AUTORIZADO", Valor(estado, "RespuestaError/EstadoAutorizado"));
            Assert.Equal("false", Valor(estado, "RespuestaError/ExisteError"));

            // This request bypasses Procesar because the reply to a wrong token is the plain text
            // "Error - Unauthorized", which LoadXml could not parse.
            var ajeno = new SoapRequest { Facturador = "FREERISK_2", Proceso = "ENVIAR_DOCUMENTO", Xml_peticion = Factura("000000206"), Xml_parametros_adicionales = Parametros2("<token>otro</token>") };
            Assert.Equal("Error - Unauthorized", entorno.Sitio.Run(() => ProcesarPeticiones_FreeRiskEcuador_2.Procesar(ajeno)).Xml);
        }

        [Fact]
        public void FreeRisk2_SinToken_DevuelveElMensaje()
        {
            // Empty extra leaves out the token element entirely, and the processor throws the
            // message checked below.
            var error = Assert.ThrowsAny<Exception>(() => Procesar("FREERISK_2", "ENVIAR_DOCUMENTO", Factura("000000206"), Parametros2("")));
            Assert.Equal("La variable 'Token' no puede ser vacía o nula.", error.Message);
        }
    }
}
