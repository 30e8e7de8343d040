/*
 * Runs the Mexican entry points of the service inside one hosted ASP.NET site that all facts in
 * the class share, and checks what each reply holds. Each helper wraps the test's XML in a
 * SoapRequest and calls the provider's Procesar through entorno.Sitio.Run. Parametros builds the
 * parametros_adicionales block that every call needs. Universal sets the outer Facturador to
 * FACTURADOR UNIVERSAL and puts the real provider name inside that block, and Lantero adds
 * certificate, key and licence paths on top of Universal. Facts either parse the returned Xml and
 * compare fields, or expect an exception whose message starts with a known text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Tests.Shared;
using TellaVo._Code.Universal.FacturadorUniversal;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>
    /// The Mexican providers behind the licence check: SFMEXICO (ProcesarPeticiones_SFMexico) and FACTURADOR UNIVERSAL with
    /// ASPEL or LANTERO (ProcesarPeticiones_FacturadorUniversal), in an ASP.NET domain over a copy of the site with its
    /// Templates, against stubs/Providers (SF Mexico, Aspel) and the Lantero program of 005_DorvaRen (from the site's bin).
    /// </summary>
    public class MexicoTests : IClassFixture<MexicoTests.Entorno>
    {
        /// <summary>
        /// Built once for the whole class through IClassFixture and handed to every test's
        /// constructor. Field initialisers run before the constructor body, so Proveedores already
        /// has its port when the site is created from it.
        /// </summary>
        public sealed class Entorno : IDisposable
        {
            /// <summary>
            /// A GUID in the name gives each run its own folder under the temp path. The "N" format
            /// gives 32 hex digits with no hyphens.
            /// </summary>
            public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "mexico-" + Guid.NewGuid().ToString("N"));
            public readonly ProvidersStandIn Proveedores = new ProvidersStandIn();
            public readonly AspNetHost Sitio;

            public Entorno()
            {
                // The site gets the providers' port and two settings that point the emission and
                // response paths inside Carpeta. The line below creates only Carpeta itself; the
                // Emision and Respuesta subfolders are only named here.
                Sitio = new AspNetHost(proveedores: Proveedores.Port, ajustes: new Dictionary<string, string>
                {
                    { "LanteroMex_PathEmision", Path.Combine(Carpeta, "Emision") }, { "LanteroMex_PathRespuesta", Path.Combine(Carpeta, "Respuesta") }
                });
                // The text the code hands to the outside program after the request; nothing here reads it.
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Carpeta).FullName, "Licencia.xml"), "<LicenciaLantero />");
            }

            /// <summary>
            /// Tears down in dependency order: first the site that uses the providers, then the
            /// providers, then the folder. The recursive delete also removes Licencia.xml and
            /// anything the code wrote under Carpeta.
            /// </summary>
            public void Dispose()
            {
                Sitio.Dispose();
                Proveedores.Dispose();
                Directory.Delete(Carpeta, true);
            }
        }

        private readonly Entorno entorno;
        public MexicoTests(Entorno entorno) { this.entorno = entorno; }

        private const string Factura = "<Facture><documento><encabezado><clasificacion tipo_documento=\"FACTURA\" fecha_documento=\"2024-03-01\" hora_documento=\"10:00:00\"/>" +
            "<numero_documento numeracion_prefijo=\"F\" numeracion_erp=\"{0}\"/><emisor numero_identificacion=\"AAA010101AAA\"/></encabezado></documento></Facture>";

        /// <summary>
        /// Plain concatenation with no escaping, so facturador and otros must already be
        /// well-formed XML fragments. environment_url is always PRUEBAS.
        /// </summary>
        private static string Parametros(string facturador, string otros)
        {
            return "<parametros_adicionales><facturador_electronico>" + facturador + "</facturador_electronico><environment_url>PRUEBAS</environment_url>" + otros + "</parametros_adicionales>";
        }

        private SoapResponse SFMexico(string proceso, string peticion, string password = "SfDemo_2024")
        {
            var request = new SoapRequest { Facturador = "SFMEXICO", Proceso = proceso, Xml_peticion = peticion, Xml_parametros_adicionales = Parametros("", "<username>SF_DEMO</username><password>" + password + "</password>") };
            return entorno.Sitio.Run(() => ProcesarPeticiones_SFMexico.Procesar(request));
        }

        /// <summary>
        /// Returns only the reply's Xml, whereas SFMexico returns the whole SoapResponse.
        /// </summary>
        private string Universal(string facturador, string proceso, string peticion, string otros)
        {
            var request = new SoapRequest { Facturador = "FACTURADOR UNIVERSAL", Proceso = proceso, Xml_peticion = peticion, Xml_parametros_adicionales = Parametros(facturador, otros) };
            return entorno.Sitio.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(request)).Xml;
        }

        /// <summary>
        /// The certificate and key come from the DorvaRen test data under the repository root.
        /// licencia names a file inside Carpeta, so the default points at the Licencia.xml the
        /// fixture wrote, and any other name points at a file that does not exist.
        /// </summary>
        private string Lantero(string proceso, string peticion, string licencia = "Licencia.xml")
        {
            string datos = Path.Combine(AspNetHost.Raiz(), "tests", "DorvaRen.Tests", "Datos");
            return Universal("LANTERO", proceso, peticion, "<rutaCer>" + Path.Combine(datos, "prueba.cer") + "</rutaCer><rutakey>" + Path.Combine(datos, "prueba.key") +
                "</rutakey><passwordkey>12345678a</passwordkey><rutaLicenciaLantero>" + Path.Combine(entorno.Carpeta, licencia) + "</rutaLicenciaLantero>");
        }

        [Fact]
        public void SFMexico_Crear_TimbraYBuscarLoEncuentra()
        {
            // Worked total: cantidad 2 × precioUnitario 50 = 100, plus tasaIva 0.16 × 100 = 16,
            // which gives the 116.00 checked two lines below.
            XElement creado = XElement.Parse(SFMexico("ENVIAR_DOCUMENTO", "<CFDI><folio>41</folio><nombreSerie>F</nombreSerie><rfcEmisor>AAA010101AAA</rfcEmisor>" +
                "<rfcCliente>XAXX010101000</rfcCliente><detalleCFDI><concepto>Tornillo</concepto><cantidad>2</cantidad><precioUnitario>50</precioUnitario>" +
                "<tasaIva>0.16</tasaIva></detalleCFDI></CFDI>").Xml);
            // Single() throws on zero or several matches, so this line also pins that exactly one
            // tfdUuid comes back.
            string uuid = creado.Descendants("tfdUuid").Single().Value;
            Assert.Equal("116.00", creado.Descendants("importeTotal").Single().Value);
            // The xml element carries the stamped CFDI as base64 of UTF-8 text. It is decoded and
            // parsed so that its UUID and Folio can be compared with the reply's own fields.
            XElement cfdi = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(creado.Descendants("xml").Single().Value)));
            Assert.Equal(uuid, (string)cfdi.Descendants().Single(e => e.Name.LocalName == "TimbreFiscalDigital").Attribute("UUID"));
            Assert.Equal("41", (string)cfdi.Attribute("Folio"));

            // The search uses the uuid just returned, so it only succeeds if the providers kept
            // the document created above between the two calls.
            XElement hallado = XElement.Parse(SFMexico("BUSCAR_DOCUMENTO", "<ParametrosBusqueda><uuid>" + uuid + "</uuid></ParametrosBusqueda>").Xml);
            Assert.Equal("41", hallado.Descendants().Single(e => e.Name.LocalName == "cfdis").Elements().Single(e => e.Name.LocalName == "folio").Value);
            // An unknown uuid yields a reply with no cfdis element at all, not an exception.
            Assert.Empty(XElement.Parse(SFMexico("BUSCAR_DOCUMENTO", "<ParametrosBusqueda><uuid>otro</uuid></ParametrosBusqueda>").Xml).Descendants().Where(e => e.Name.LocalName == "cfdis"));
        }

        [Fact]
        public void SFMexico_Crear_EnviaFechaDeEmisionYCalleDelCliente()
        {
            // fechaEmision is sent explicitly; the CFDI's Fecha attribute must carry it unchanged,
            // and calleFiscalCliente must be echoed in the reply.
            XElement creado = XElement.Parse(SFMexico("ENVIAR_DOCUMENTO", "<CFDI><folio>43</folio><nombreSerie>F</nombreSerie><rfcEmisor>AAA010101AAA</rfcEmisor>" +
                "<rfcCliente>XAXX010101000</rfcCliente><calleFiscalCliente>Av. Juarez</calleFiscalCliente><fechaEmision>2024-03-01T10:00:00</fechaEmision>" +
                "<detalleCFDI><concepto>Tornillo</concepto><cantidad>1</cantidad><precioUnitario>50</precioUnitario></detalleCFDI></CFDI>").Xml);
            XElement cfdi = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(creado.Descendants("xml").Single().Value)));
            Assert.Equal("2024-03-01T10:00:00", (string)cfdi.Attribute("Fecha"));
            Assert.Equal("Av. Juarez", creado.Descendants("calleFiscalCliente").Single().Value);
        }

        [Fact]
        public void SFMexico_UsuarioIncorrectoOProcesoDesconocido()
        {
            // The wrong password comes back as an ordinary reply body holding mensaje and status
            // 401, with no stamp. Nothing is thrown.
            string rechazo = SFMexico("ENVIAR_DOCUMENTO", "<CFDI><detalleCFDI><cantidad>1</cantidad></detalleCFDI></CFDI>", "otra").Xml;
            Assert.Contains("<mensaje>Usuario o contraseña incorrectos</mensaje><status>401</status>", rechazo);
            Assert.DoesNotContain("tfdUuid", rechazo);
            // An unknown proceso, unlike a bad login, throws. ThrowsAny accepts any exception
            // type, so only the message start is pinned.
            Assert.StartsWith("Debe digitar un proceso valido", Assert.ThrowsAny<Exception>(() => SFMexico("ANULAR_DOCUMENTO", "<CFDI/>")).Message);
        }

        [Fact]
        public void Aspel_CargarDocumento_AbreSesionYTimbra()
        {
            XElement respuesta = XElement.Parse(Universal("ASPEL", "ENVIAR_DOCUMENTO", string.Format(Factura, 17), "<username>ASPEL_DEMO</username><password>Aspel_2024</password>"));
            // respuesta_facturador must hold exactly one child, the stamped Comprobante.
            XElement cfdi = respuesta.Element("respuesta_facturador").Elements().Single();
            // Serie comes from numeracion_prefijo and Folio from numeracion_erp. Fecha joins
            // fecha_documento and hora_documento with a "T".
            Assert.Equal(new[] { "Comprobante", "F", "17", "2024-03-01T10:00:00" }, new[] { cfdi.Name.LocalName, (string)cfdi.Attribute("Serie"), (string)cfdi.Attribute("Folio"), (string)cfdi.Attribute("Fecha") });
            // Only the UUID's shape is checked: 36 characters of uppercase hex digits and hyphens.
            Assert.Matches("^[0-9A-F-]{36}$", (string)cfdi.Descendants().Single(e => e.Name.LocalName == "TimbreFiscalDigital").Attribute("UUID"));

            // A refused login: the login reply, as it is.
            string rechazo = Universal("ASPEL", "ENVIAR_DOCUMENTO", string.Format(Factura, 18), "<username>ASPEL_DEMO</username><password>otra</password>");
            Assert.Contains("<ERROR><CODIGO>1</CODIGO><DESCRIPCION>Usuario o contraseña incorrectos</DESCRIPCION></ERROR>", rechazo);
        }

        [Fact]
        public void Lantero_Timbrar_DevuelveElRechazoDeLicenciaDeDorvaRen()
        {
            // Lantero.exe (005_DorvaRen/Lantero) seals with XmlSellar, which finds no LanteroCFDI.lib beside it.
            XElement respuesta = XElement.Parse(Lantero("ENVIAR_DOCUMENTO", string.Format(Factura, 100))).Descendants("Response").Single();
            // The failure comes back inside the reply as HayError and ResponseFacturador instead
            // of being thrown.
            Assert.Equal("True", respuesta.Element("HayError").Value);
            Assert.Equal("No se tiene un archivo de configuración válido. Favor de instalar desde el setup CFDI", respuesta.Element("ResponseFacturador").Value);

            // A licence path that does not exist is thrown as an exception whose message names the
            // full path under Carpeta, unlike the error reported inside the reply above.
            Assert.StartsWith("Ruta no existe. Verifique la ruta " + Path.Combine(entorno.Carpeta, "NoExiste.xml"),
                Assert.ThrowsAny<Exception>(() => Lantero("ENVIAR_DOCUMENTO", string.Format(Factura, 102), "NoExiste.xml")).Message);
        }
    }
}
