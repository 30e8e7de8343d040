/*
 * Drives the AFIP facturador through Procesar_AfipArgentina_General.Procesar inside an AspNetHost
 * site whose provider endpoints use a ProvidersStandIn server, and checks the parsed XML answers.
 * Each test starts its own server and site, so invoice numbering and login tickets begin empty.
 * Sitio clears the AccesoClienteAfip* ticket files in the test's output folder and points every
 * certificate setting at one .pfx. Pedir wraps a request body and the additional parameters
 * (optional servicio, documment_type, CUIT) into a SoapRequest and runs it in the site's domain.
 * Factura and Consulta build the bodies, and Cache names the ticket file that the WSAA and error
 * tests read or overwrite.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Tests.Shared;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>
    /// Facturador AFIP behind the licence check (Procesar_AfipArgentina_General.Procesar, parameter servicio) against the AFIP
    /// stand-in (stubs/Providers/Afip.cs): the WSAA login ticket signed with Afip/certificado.pfx (serialNumber CUIT 20111111112)
    /// and cached in the site's bin (this test's output folder), then WSFEv1, WSMTXCA, WSCT and WSFECRED.
    /// </summary>
    public class AfipTests
    {
        /// <summary>
        /// Sent as &lt;cuit&gt; in every request's additional parameters by Pedir, and as
        /// cuitRepresentada by the WSFECRED test.
        /// </summary>
        private const string Cuit = "20111111112";
        /// <summary>
        /// Resolved from the repository root, so the path holds wherever the tests run; all four
        /// certificate settings get it unless a test passes another path.
        /// </summary>
        private static readonly string Certificado = Path.Combine(AspNetHost.Raiz(), "tests", "TellaVo.Tests", "Afip", "certificado.pfx");
        /// <summary>
        /// Computed once when the class loads: Hoy (yyyyMMdd) is the CbteFch format of the WSFEv1
        /// invoices, and HoyIso (yyyy-MM-dd) is the date format of the WSMTXCA, WSCT and WSFECRED
        /// bodies.
        /// </summary>
        private static readonly string Hoy = DateTime.Today.ToString("yyyyMMdd"), HoyIso = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// Ticket file for one kind of service in the test's output folder; for example
        /// "SinDetalle" gives AccesoClienteAfipSinDetalle_PRUEBAS.config, the file the tests read
        /// back after WSFEv1 calls.
        /// </summary>
        private static string Cache(string metodo)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccesoClienteAfip" + metodo + "_PRUEBAS.config");
        }

        /// <summary>The site with every AFIP certificate path set to CERTIFICADO; no cached ticket is left from another stand-in.</summary>
        private static AspNetHost Sitio(ProvidersStandIn proveedores, string certificado = null, bool borrarCache = true)
        {
            // With borrarCache false, the existing ticket files stay; the WSAA test relies on this
            // so that a second site finds the first site's ticket.
            if (borrarCache)
                foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "AccesoClienteAfip*")) File.Delete(f);
            // All four keys get the same value; a non-null certificado replaces the default for
            // every key, which is how the error test makes signing fail whichever service is used.
            var ajustes = new[] { "Ruta_Certificado_Test_SinDetalle", "Ruta_Certificado_Test", "Ruta_Certificado_Test_Turismo", "Ruta_Certificado_CRMiPymes_Test" }
                .ToDictionary(k => k, k => certificado ?? Certificado);
            // proveedores.Port is passed so that the site's provider endpoints reach the server
            // this test started.
            return new AspNetHost(proveedores: proveedores.Port, ajustes: ajustes);
        }

        /// <summary>
        /// tipo goes into documment_type: it is empty for ENVIAR_DOCUMENTO and holds the operation
        /// name for LISTAR_DOCUMENTOS. servicio is added only when given.
        /// </summary>
        private static XmlDocument Pedir(AspNetHost sitio, string proceso, string tipo, string peticion, string servicio = null)
        {
            var request = new SoapRequest
            {
                Facturador = "AFIP", Proceso = proceso, Xml_peticion = peticion,
                Xml_parametros_adicionales = "<parametros_adicionales>" + (servicio == null ? "" : "<servicio>" + servicio + "</servicio>") +
                                             "<documment_type>" + tipo + "</documment_type><cuit>" + Cuit + "</cuit></parametros_adicionales>"
            };
            var xml = new XmlDocument();
            // Run executes the call inside the site's domain, and the whole answer is parsed, so
            // an answer that is not well-formed XML makes LoadXml throw and fails the test.
            xml.LoadXml(sitio.Run(() => Procesar_AfipArgentina_General.Procesar(request)).Xml);
            return xml;
        }

        /// <summary>
        /// One WSFEv1 invoice at point of sale 3 with type 6, a fixed net of 100 and VAT of 21 (Id
        /// 5). numero fills both CbteDesde and CbteHasta, and total sets only ImpTotal, so
        /// Factura(1, 121) matches 100 + 21 while Factura(5, 150) does not.
        /// </summary>
        private static string Factura(long numero, decimal total)
        {
            return "<FECAERequest><FeCabReq><CantReg>1</CantReg><PtoVta>3</PtoVta><CbteTipo>6</CbteTipo></FeCabReq><FeDetReq><FECAEDetRequest>" +
                   "<Concepto>1</Concepto><DocTipo>80</DocTipo><DocNro>30712345678</DocNro><CbteDesde>" + numero + "</CbteDesde><CbteHasta>" + numero + "</CbteHasta>" +
                   "<CbteFch>" + Hoy + "</CbteFch><ImpTotal>" + total + "</ImpTotal><ImpTotConc>0</ImpTotConc><ImpNeto>100</ImpNeto><ImpOpEx>0</ImpOpEx><ImpTrib>0</ImpTrib>" +
                   "<ImpIVA>21</ImpIVA><MonId>PES</MonId><MonCotiz>1</MonCotiz><Iva><AlicIva><Id>5</Id><BaseImp>100</BaseImp><Importe>21</Importe></AlicIva></Iva>" +
                   "</FECAEDetRequest></FeDetReq></FECAERequest>";
        }

        /// <summary>
        /// A query element named nodo with type, point of sale and number. The authorization test
        /// passes "x" and strips &lt;x&gt; and &lt;/x&gt;, so the three fields sit directly inside
        /// ComprobanteType.
        /// </summary>
        private static string Consulta(string nodo, string tipo, string pto, string numero)
        {
            return string.Format("<{0}><codigoTipoComprobante>{1}</codigoTipoComprobante><numeroPuntoVenta>{2}</numeroPuntoVenta><numeroComprobante>{3}</numeroComprobante></{0}>", nodo, tipo, pto, numero);
        }

        [Fact]
        public void Wsfev1_AutorizaNumeraYConsulta()
        {
            using (var proveedores = new ProvidersStandIn())
            using (var sitio = Sitio(proveedores))
            {
                // Invoice 1 with a total of 121 on a fresh server is the first in sequence: it
                // comes back accepted (A) with a 14-digit CAE.
                XmlDocument emitida = Pedir(sitio, "ENVIAR_DOCUMENTO", "", Factura(1, 121));
                Assert.Equal("ok", emitida.SelectSingleNode("respuesta/zeus/error").InnerText);
                XmlNode det = emitida.SelectSingleNode("//FECAEResponse/FeDetResp/FECAEDetResponse");
                Assert.Equal("A", det.SelectSingleNode("Resultado").InnerText);
                Assert.Matches("^[0-9]{14}$", det.SelectSingleNode("CAE").InnerText);

                // A number out of sequence and a wrong total: refused, the observations copied into Errors.
                XmlDocument rechazada = Pedir(sitio, "ENVIAR_DOCUMENTO", "", Factura(5, 150));
                Assert.Equal("R", rechazada.SelectSingleNode("//FeCabResp/Resultado").InnerText);
                // Assert.Equal on the sequence checks both codes and their order, not just that
                // each one is present.
                Assert.Equal(new[] { "10016", "10048" }, rechazada.SelectNodes("//FECAEResponse/Errors/Err/Code").Cast<XmlNode>().Select(n => n.InnerText));

                // The last authorized number is still 1 after the refusal, so the rejected number
                // 5 did not move the sequence.
                Assert.Equal("1", Pedir(sitio, "LISTAR_DOCUMENTOS", "FECompUltimoAutorizado",
                    "<FECompUltimoAutorizado><PtoVta>3</PtoVta><CbteTipo>6</CbteTipo></FECompUltimoAutorizado>").SelectSingleNode("//CbteNro").InnerText);

                // Querying number 1 returns the CAE issued above and the request's own total and
                // document, which shows that the server kept the accepted invoice.
                XmlNode consultada = Pedir(sitio, "LISTAR_DOCUMENTOS", "FECompConsultar",
                    "<FECompConsultaReq><CbteTipo>6</CbteTipo><CbteNro>1</CbteNro><PtoVta>3</PtoVta></FECompConsultaReq>").SelectSingleNode("//ResultGet");
                Assert.Equal(det.SelectSingleNode("CAE").InnerText, consultada.SelectSingleNode("CodAutorizacion").InnerText);
                Assert.Equal("121", consultada.SelectSingleNode("ImpTotal").InnerText);
                Assert.Equal("30712345678", consultada.SelectSingleNode("DocNro").InnerText);

                // The list of points of sale contains 3, the point that Factura uses.
                Assert.Equal("3", Pedir(sitio, "LISTAR_DOCUMENTOS", "FEParamGetPtosVenta", "<FEParamGetPtosVenta/>").SelectSingleNode("//ResultGet/PtoVenta/Nro").InnerText);
            }
        }

        /// <summary>WSMTXCA (ENVIAR autorizarComprobante, LISTAR consultarComprobante) and WSCT (consultarComprobanteTipoPVentaNro).</summary>
        [Theory]
        [InlineData("WSMTXCA", "1", "4", "consultarComprobante", "consultaComprobante", "//ComprobanteType")]
        [InlineData("WSCT", "195", "2", "COMPROBANTE_T", "consultarComprobanteT", "//ResultadoConsulta/DocumentoRespuesta")]
        public void ConDetalleYTurismo_AutorizaYConsulta(string servicio, string tipo, string pto, string documento, string nodo, string ruta)
        {
            // Each case uses its own server, so number 1 is the first voucher. tipo and pto are
            // the voucher type and point of sale, documento is the LISTAR operation, nodo is the
            // query root, and ruta is the XPath of the returned voucher.
            using (var proveedores = new ProvidersStandIn())
            using (var sitio = Sitio(proveedores))
            {
                XmlDocument r = Pedir(sitio, "ENVIAR_DOCUMENTO", "", "<ComprobanteType>" + Consulta("x", tipo, pto, "1").Replace("<x>", "").Replace("</x>", "") +
                    "<fechaEmision>" + HoyIso + "</fechaEmision><codigoTipoDocumento>80</codigoTipoDocumento><numeroDocumento>30712345678</numeroDocumento>" +
                    "<importeGravado>100</importeGravado><importeTotal>121</importeTotal><codigoMoneda>PES</codigoMoneda><cotizacionMoneda>1</cotizacionMoneda></ComprobanteType>", servicio);
                Assert.Equal("A", r.SelectSingleNode("//ResultadoConsulta/Resultado").InnerText);
                string cae = r.SelectSingleNode("//ResultadoConsulta/DocumentoRespuesta/CAE").InnerText;
                Assert.Matches("^[0-9]{14}$", cae);

                // Querying number 1 returns the CAE just issued and the document number sent in
                // the body.
                XmlNode c = Pedir(sitio, "LISTAR_DOCUMENTOS", documento, Consulta(nodo, tipo, pto, "1"), servicio).SelectSingleNode(ruta);
                Assert.Equal(cae, c.SelectSingleNode("codigoAutorizacion").InnerText);
                Assert.Equal("30712345678", c.SelectSingleNode("numeroDocumento").InnerText);
                // The service's errors come back to the caller.
                Assert.Contains("No existen datos", Pedir(sitio, "LISTAR_DOCUMENTOS", documento, Consulta(nodo, tipo, pto, "2"), servicio).OuterXml);
            }
        }

        [Fact]
        public void Wsfecred_MontoObligadoRecepcion()
        {
            // afip.obligados gives CUIT:amount pairs; a listed CUIT is answered as obligated, with
            // that amount as montoDesde.
            using (var proveedores = new ProvidersStandIn("afip.obligados=30712345678:546737.50"))
            using (var sitio = Sitio(proveedores))
            {
                // Only cuitConsultada changes between calls; the representing CUIT and HoyIso are
                // fixed, and the WSFECRED servicio is always passed.
                Func<string, XmlDocument> consultar = cuit => Pedir(sitio, "LISTAR_DOCUMENTOS", "consultarMontoObligadoRecepcion",
                    "<consultarMontoObligadoRecepcionRequest><authRequest><cuitRepresentada>" + Cuit + "</cuitRepresentada></authRequest><cuitConsultada>" + cuit +
                    "</cuitConsultada><fechaEmision>" + HoyIso + "</fechaEmision></consultarMontoObligadoRecepcionRequest>", "WSFECRED");
                XmlDocument obligado = consultar("30712345678");
                Assert.Equal("S", obligado.SelectSingleNode("//ConsultarMontoObligadoRecepcionReturnType/obligado").InnerText);
                Assert.Equal("546737.50", obligado.SelectSingleNode("//ConsultarMontoObligadoRecepcionReturnType/montoDesde").InnerText);
                // A CUIT that is not in the afip.obligados list answers N.
                Assert.Equal("N", consultar("30999999991").SelectSingleNode("//ConsultarMontoObligadoRecepcionReturnType/obligado").InnerText);
            }
        }

        [Fact]
        public void Wsaa_ElTicketSeGuardaYSeReusaHastaQueVence()
        {
            const string ultimo = "<FECompUltimoAutorizado><PtoVta>3</PtoVta><CbteTipo>6</CbteTipo></FECompUltimoAutorizado>";
            Func<XmlDocument> cache = () => { var x = new XmlDocument(); x.LoadXml(File.ReadAllText(Cache("SinDetalle"))); return x; };
            // afip.duracion=12 shortens the lifetime of the server's tickets. The test waits for
            // the ExpirationTime it reads from the file, so it does not depend on how the option
            // is measured.
            using (var proveedores = new ProvidersStandIn("afip.duracion=12"))
            {
                // The cache was just cleared, so this call logs in and writes the ticket file;
                // CbteNro is 0 because nothing has been issued yet.
                using (var sitio = Sitio(proveedores))
                    Assert.Equal("0", Pedir(sitio, "LISTAR_DOCUMENTOS", "FECompUltimoAutorizado", ultimo).SelectSingleNode("//CbteNro").InnerText);
                // Token and expiry are read after the first site is disposed, from the file it
                // left in the output folder.
                string token = cache().SelectSingleNode("//Token").InnerText;
                DateTime vence = DateTime.Parse(cache().SelectSingleNode("//ExpirationTime").InnerText);

                // A new application domain reads the ticket from the file: the WSAA refuses a second one while it is valid.
                using (var sitio = Sitio(proveedores, borrarCache: false))
                {
                    // Same server, new site without clearing: the call succeeds and the file still
                    // holds the first token, so the ticket was read back rather than requested
                    // again.
                    Assert.Equal("0", Pedir(sitio, "LISTAR_DOCUMENTOS", "FECompUltimoAutorizado", ultimo).SelectSingleNode("//CbteNro").InnerText);
                    Assert.Equal(token, cache().SelectSingleNode("//Token").InnerText);

                    // Waits until 500 ms past the ticket's ExpirationTime, so that the next call
                    // finds the cached ticket expired, logs in again and writes a new Token.
                    Thread.Sleep(vence - DateTime.Now + TimeSpan.FromMilliseconds(500));
                    Assert.Equal("0", Pedir(sitio, "LISTAR_DOCUMENTOS", "FECompUltimoAutorizado", ultimo).SelectSingleNode("//CbteNro").InnerText);
                    Assert.NotEqual(token, cache().SelectSingleNode("//Token").InnerText);
                }
            }
        }

        [Fact]
        public void Errores_TicketAjenoYCertificadoInexistente()
        {
            using (var proveedores = new ProvidersStandIn())
            {
                using (var sitio = Sitio(proveedores))
                {
                    // A cached ticket, still in time, that this WSAA never issued: WSFEv1 refuses it in Errors.
                    File.WriteAllText(Cache("SinDetalle"), "<AccesoCliente><UniqueId>7</UniqueId><GenerationTime>" + DateTime.Now.ToString("o") + "</GenerationTime><ExpirationTime>" +
                        DateTime.Now.AddHours(1).ToString("o") + "</ExpirationTime><Sign>c2lnbg==</Sign><Token>dG9rZW4=</Token></AccesoCliente>");
                    // The hand-written ticket is still within its ExpirationTime, so the site
                    // sends it to WSFEv1 instead of logging in.
                    XmlDocument r = Pedir(sitio, "ENVIAR_DOCUMENTO", "", Factura(1, 121));
                    // The refusal arrives as an Err with code 600 and a ValidacionDeToken message,
                    // and no detail response is built.
                    Assert.Equal("600", r.SelectSingleNode("//FECAEResponse/Errors/Err/Code").InnerText);
                    Assert.StartsWith("ValidacionDeToken", r.SelectSingleNode("//FECAEResponse/Errors/Err/Msg").InnerText);
                    Assert.Null(r.SelectSingleNode("//FeDetResp"));
                }
                // This second site passes a non-existent .pfx for every certificate key; Sitio
                // first deletes the ticket file written above.
                using (var sitio = Sitio(proveedores, "/nonexistent/certificado.pfx"))
                {
                    // Signing fails before any request to the server, and the error comes back
                    // under respuesta/zenrilin/error with the CD003 prefix.
                    XmlDocument r = Pedir(sitio, "ENVIAR_DOCUMENTO", "", Factura(1, 121), "WSFEV1");
                    Assert.StartsWith("CD003 Error= ***Error FIRMANDO el LoginTicketRequest", r.SelectSingleNode("respuesta/zenrilin/error").InnerText);
                    // No ticket was obtained, so the ticket file is not written.
                    Assert.False(File.Exists(Cache("SinDetalle")));
                }
            }
        }
    }
}
