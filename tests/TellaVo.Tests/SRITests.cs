/*
 * Drives ProcesarPeticiones_SRI through ENVIAR_DOCUMENTO, ESTADO_DOCUMENTO, REENVIO_EMAIL and
 * DESCARGAR_DOCUMENTO inside one hosted site shared by the class. The Entorno fixture starts a
 * python aiosmtpd sink on a free port. A reader thread splits the sink's output into messages at
 * the END MESSAGE marker and queues them in Correos. The site is given that port and xml and pdf
 * folders under a temp directory. Procesar builds each request with the test .p12 and parses the
 * reply, Valor reads one response field, and Correo takes the next queued mail and decodes its
 * attachments.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Tests.Shared;
using TellaVo._Code.Ecuador.SRI;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>
    /// The SRI provider behind the licence check (ProcesarPeticiones_SRI.Procesar) in the site's ASP.NET domain: signing
    /// through 011 with the test .p12, the SRI stand-in (stubs/Providers/SRI.cs), the RIDE through the FastReport
    /// stand-in and the mail to Debian's aiosmtpd on 127.0.0.1.
    /// </summary>
    public class SRITests : IClassFixture<SRITests.Entorno>
    {
        /// <summary>
        /// Created once per class. Its SMTP process, reader thread, site and temp folder live until
        /// Dispose.
        /// </summary>
        public sealed class Entorno : IDisposable
        {
            public readonly ProvidersStandIn Proveedores = new ProvidersStandIn();
            /// <summary>
            /// Ends in "/" so that paths can be built by plain concatenation, for example Datos +
            /// "xml/" + clave + ".FA.xml".
            /// </summary>
            public readonly string Datos = Path.Combine(Path.GetTempPath(), "sri-" + Guid.NewGuid().ToString("N")) + "/";
            /// <summary>
            /// Lets the reader thread add mails while a test blocks in TryTake waiting for one.
            /// </summary>
            public readonly BlockingCollection<string> Correos = new BlockingCollection<string>();
            public readonly AspNetHost Sitio;
            private readonly Process smtp;

            public Entorno()
            {
                // The same port goes to aiosmtpd's -l option and to the site's email_Port setting.
                int puerto = StandIn.FreePort();
                // Standard output is redirected so that the thread below can read the messages the
                // sink prints.
                var psi = new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + puerto) { UseShellExecute = false, RedirectStandardOutput = true };
                // Without this, python buffers output written to a pipe, so a printed mail could
                // sit unread and TryTake would time out.
                psi.EnvironmentVariables["PYTHONUNBUFFERED"] = "1";
                smtp = Process.Start(psi);
                // A background thread does not keep the test process alive. The loop ends when
                // ReadLine returns null, that is, when the sink's output closes, for instance
                // after Kill.
                new Thread(() =>
                {
                    var correo = new StringBuilder();
                    string linea;
                    while ((linea = smtp.StandardOutput.ReadLine()) != null)
                    {
                        // Lines pile up until the END MESSAGE marker, which is not included in the
                        // text, and the buffer is then cleared for the next mail. Anything printed
                        // before the first mail ends up at the start of that mail's text.
                        if (linea.Contains("END MESSAGE")) { Correos.Add(correo.ToString()); correo.Clear(); }
                        else correo.AppendLine(linea);
                    }
                }) { IsBackground = true }.Start();
                // Blocks until the sink accepts connections, so the sink is already listening when
                // the site is created.
                StandIn.WaitForPort(puerto);
                Sitio = new AspNetHost(proveedores: Proveedores.Port, ajustes: new Dictionary<string, string>
                {
                    { "ruta_xml", Datos + "xml/" }, { "ruta_pdf", Datos + "pdf/" }, { "email_Port", puerto.ToString() }
                });
            }

            public void Dispose()
            {
                Sitio.Dispose();
                Proveedores.Dispose();
                // Kill throws InvalidOperationException if the process has already exited. That
                // case and a failed folder delete are ignored, so cleanup never fails the run.
                try { smtp.Kill(); } catch (InvalidOperationException) { }
                try { Directory.Delete(Datos, true); } catch (IOException) { }
            }
        }

        private readonly Entorno entorno;
        public SRITests(Entorno entorno) { this.entorno = entorno; }

        private static readonly string P12 = Path.Combine(AspNetHost.Raiz(), "tests", "ZeusXadesNetClases.Tests", "firma.p12");

        internal static string Factura(string secuencial, string clave)
        {
            return "<factura id=\"comprobante\" version=\"1.1.0\"><infoTributaria><ambiente>1</ambiente><tipoEmision>1</tipoEmision>" +
                   "<razonSocial>Comercial Andina S.A.</razonSocial><ruc>1790011223001</ruc><claveAcceso>" + clave + "</claveAcceso><codDoc>01</codDoc>" +
                   "<estab>001</estab><ptoEmi>001</ptoEmi><secuencial>" + secuencial + "</secuencial><dirMatriz>Av. Amazonas 100</dirMatriz></infoTributaria>" +
                   "<infoFactura><fechaEmision>15/03/2024</fechaEmision><razonSocialComprador>Eva Torres</razonSocialComprador>" +
                   "<identificacionComprador>1712345678</identificacionComprador><totalSinImpuestos>10.00</totalSinImpuestos><totalDescuento>0.00</totalDescuento>" +
                   "<importeTotal>11.20</importeTotal></infoFactura><detalles><detalle><codigoPrincipal>P01</codigoPrincipal><descripcion>Cafe molido</descripcion>" +
                   "<cantidad>2</cantidad><precioUnitario>5.00</precioUnitario><descuento>0.00</descuento><precioTotalSinImpuesto>10.00</precioTotalSinImpuesto>" +
                   "</detalle></detalles></factura>";
        }

        private XmlDocument Procesar(string proceso, string peticion)
        {
            // Every call uses the same password, the test .p12 as certificate_path, and the
            // PRUEBAS environment.
            var request = new SoapRequest
            {
                Facturador = "SRI", Proceso = proceso, Xml_peticion = peticion,
                Xml_parametros_adicionales = "<parametros_adicionales><password>clave</password><certificate_path>" + P12 +
                                             "</certificate_path><environment_url>PRUEBAS</environment_url></parametros_adicionales>"
            };
            SoapResponse r = entorno.Sitio.Run(() => ProcesarPeticiones_SRI.Procesar(request));
            var xml = new XmlDocument();
            // LoadXml throws if the reply is not well-formed XML, so a broken reply fails the test
            // here.
            xml.LoadXml(r.Xml);
            return xml;
        }

        /// <summary>
        /// The // path matches the first response element at any depth. SelectSingleNode returns
        /// null when the field is missing, and the InnerText access then throws
        /// NullReferenceException.
        /// </summary>
        private static string Valor(XmlDocument xml, string nodo) { return xml.SelectSingleNode("//response/" + nodo).InnerText; }

        /// <summary>The next mail the SMTP sink received: its text (the recipients are Bcc, not shown) and its attachments, decoded.</summary>
        private Dictionary<string, byte[]> Correo(out string correo)
        {
            // Waits up to 30000 ms for the reader thread to queue a mail; otherwise the assertion
            // fails with this message.
            Assert.True(entorno.Correos.TryTake(out correo, 30000), "no mail reached the SMTP sink");
            var adjuntos = new Dictionary<string, byte[]>();
            // For each filename= header this captures the name, with or without quotes and
            // stopping at a quote, line break or ";". It then skips lazily to the first blank
            // line, where the part headers end, and captures the base64 body. Singleline lets .*?
            // cross lines. Convert.FromBase64String ignores the line breaks inside the body, and a
            // repeated filename overwrites the earlier entry.
            foreach (Match m in Regex.Matches(correo, @"filename=""?([^""\r\n;]+)""?.*?\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)", RegexOptions.Singleline))
                adjuntos[m.Groups[1].Value] = Convert.FromBase64String(m.Groups[2].Value);
            return adjuntos;
        }

        /// <summary>
        /// Decodes the PDF bytes as single-byte text so that tests can search it for text operators
        /// such as "(...) Tj".
        /// </summary>
        private static string Pdf(byte[] pdf) { return Encoding.GetEncoding(1252).GetString(pdf); }

        [Fact]
        public void EnviarDocumento_FirmaRecibeYAutoriza()
        {
            const string clave = "1503202401179001122300110010010000001231234567815";
            // The first call for this key, so the signed and unsigned files are written under the
            // xml folder.
            XmlDocument r = Procesar("ENVIAR_DOCUMENTO", Factura("000000123", clave));

            Assert.Equal("true", Valor(r, "estado"));
            Assert.Equal("11", Valor(r, "result_code"));
            Assert.Equal("AUTORIZADO", Valor(r, "descripcion"));
            // Only the format of the authorisation time is fixed: four-digit year, month, day,
            // then hours and minutes.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d$", Valor(r, "fechaHoraAutorizacion"));
            var firmado = new XmlDocument();
            // The signed copy is stored as clave + ".FA.Firmado.xml". Its Signature child is
            // matched by local-name, so the signature's namespace does not matter.
            firmado.Load(entorno.Datos + "xml/" + clave + ".FA.Firmado.xml");
            Assert.NotNull(firmado.SelectSingleNode("/factura/*[local-name()='Signature']"));
            Assert.True(File.Exists(entorno.Datos + "xml/" + clave + ".FA.xml"));

            // The same access key again: the reception answers DEVUELTA (43), the authorisation still holds.
            XmlDocument otra = Procesar("ENVIAR_DOCUMENTO", Factura("000000123", clave));
            // result_code stays 11 even though the reception step reported code 43 in
            // response_json.
            Assert.Equal("11", Valor(otra, "result_code"));
            Assert.Contains("43-CLAVE ACCESO REGISTRADA", Valor(otra, "response_json"));
        }

        [Fact]
        public void EnviarDocumento_ClaveDeAccesoErrada_DevuelveElErrorDelSri()
        {
            const string clave = "1503202401179001122300110010010000001291234567810";
            // The SRI answers NO ENCONTRADO with error 35 for this key, and the reply carries
            // estado false and result_code 99.
            XmlDocument r = Procesar("ENVIAR_DOCUMENTO", Factura("000000129", clave));

            Assert.Equal("false", Valor(r, "estado"));
            Assert.Equal("99", Valor(r, "result_code"));
            Assert.StartsWith("NO ENCONTRADO. Clave de acceso: " + clave, Valor(r, "descripcion"));
            Assert.Contains("35-ARCHIVO NO CUMPLE ESTRUCTURA XML-Clave de acceso no valida", Valor(r, "descripcion"));
            // A rejected key leaves no unsigned file behind.
            Assert.False(File.Exists(entorno.Datos + "xml/" + clave + ".FA.xml"));
        }

        [Fact]
        public void EstadoDocumento_AgregaLaAutorizacionGeneraElRideYLoEnviaPorCorreo()
        {
            const string clave = "1503202401179001122300110010010000001241234567810";
            // The document is sent first so that the state query below has something to find.
            Procesar("ENVIAR_DOCUMENTO", Factura("000000124", clave));

            XmlDocument r = Procesar("ESTADO_DOCUMENTO", "<Requerimiento><IdComprobante>" + clave + "</IdComprobante><TipoRecepcion>2</TipoRecepcion><Email>eva@example.com</Email></Requerimiento>");

            Assert.Equal("11", Valor(r, "result_code"));
            // xmlAutorizacion is base64 of UTF-8. The authorised XML carries fechaAutorizacion
            // just before </factura>, equal to the reply's fechaHoraAutorizacion field.
            string autorizado = Encoding.UTF8.GetString(Convert.FromBase64String(Valor(r, "xmlAutorizacion")));
            Assert.Contains("<fechaAutorizacion>" + Valor(r, "fechaHoraAutorizacion") + "</fechaAutorizacion></factura>", autorizado);
            Assert.Contains("Signature", Encoding.UTF8.GetString(Convert.FromBase64String(Valor(r, "xmlFirmado"))));

            string correo;
            Dictionary<string, byte[]> adjuntos = Correo(out correo);
            Assert.Contains("Estimado(a) Eva Torres,", correo);
            // The subject is sent Q-encoded as UTF-8, so its non-ASCII letter appears as escaped
            // bytes.
            Assert.Contains("Subject: =?utf-8?Q?Notificaci=C3=B3n", correo);
            Assert.Contains("(VALOR TOTAL: 11.20) Tj", Pdf(adjuntos[clave + ".pdf"]));
            Assert.Contains("(FECHA Y HORA DE AUTORIZACION: " + Valor(r, "fechaHoraAutorizacion") + ") Tj", Pdf(adjuntos[clave + ".pdf"]));
            Assert.Contains("Signature", Encoding.UTF8.GetString(adjuntos[clave + ".xml"]));
            // The per-key PDF working folder is gone once the mail has been sent.
            Assert.False(Directory.Exists(entorno.Datos + "pdf/" + clave));
        }

        [Fact]
        public void EstadoDocumento_EnZip_EnviaElRideYElXmlAutorizado()
        {
            const string clave = "1503202401179001122300110010010000001261234567811";
            Procesar("ENVIAR_DOCUMENTO", Factura("000000126", clave));

            XmlDocument r = Procesar("ESTADO_DOCUMENTO", "<Requerimiento><IdComprobante>" + clave + "</IdComprobante><TipoRecepcion>1</TipoRecepcion><Email>eva@example.com</Email></Requerimiento>");

            Assert.Equal("11", Valor(r, "result_code"));
            string correo;
            // The single attachment is named clave + ".zip". UnZip returns the named entry's
            // content as text.
            byte[] zip = Correo(out correo)[clave + ".zip"];
            Assert.Contains("(NUMERO DE AUTORIZACION: " + clave + ") Tj", TellaVo._Code.FreeRisk.Helper_FreeRiskEcuador.UnZip(zip, clave + ".pdf"));
            Assert.Contains("<fechaAutorizacion>" + Valor(r, "fechaHoraAutorizacion") + "</fechaAutorizacion>", TellaVo._Code.FreeRisk.Helper_FreeRiskEcuador.UnZip(zip, clave + ".Firmado.xml"));
            Assert.False(Directory.Exists(entorno.Datos + "pdf/" + clave));
        }

        /// <summary>
        /// Carries both files inline, so REENVIO_EMAIL and DESCARGAR_DOCUMENTO work without a prior
        /// ENVIAR_DOCUMENTO. archivo_Autorizacion is the factura with a fixed fechaAutorizacion
        /// added before &lt;/factura&gt;, and archivo_Firmado is the plain factura, both as base64
        /// of UTF-8. email is a ready Email element, or "" to leave it out.
        /// </summary>
        private static string Requerimiento(string clave, string tipo, string email)
        {
            string autorizado = Factura("000000125", clave).Replace("</factura>", "<fechaAutorizacion>2024-03-15 10:30</fechaAutorizacion></factura>");
            return "<Requerimiento><IdComprobante>" + clave + "</IdComprobante><TipoRecepcion>" + tipo + "</TipoRecepcion>" + email +
                   "<archivo_Autorizacion>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(autorizado)) + "</archivo_Autorizacion>" +
                   "<archivo_Firmado>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Factura("000000125", clave))) + "</archivo_Firmado></Requerimiento>";
        }

        [Fact]
        public void ReenvioEmail_EnviaElZipConElRideYElXml()
        {
            const string clave = "1503202401179001122300110010010000001251234567816";
            // No ENVIAR_DOCUMENTO comes before this call; everything the provider needs is in the
            // request.
            XmlDocument r = Procesar("REENVIO_EMAIL", Requerimiento(clave, "1", "<Email>ana@example.com</Email>"));

            Assert.Equal("11", Valor(r, "result_code"));
            Assert.Equal("Reenvío exitoso", Valor(r, "descripcion"));
            string correo;
            byte[] zip = Correo(out correo)[clave + ".zip"];
            // The zip holds the RIDE and the signed XML (read with the provider's own helper).
            Assert.Contains("(FECHA Y HORA DE AUTORIZACION: 2024-03-15 10:30) Tj", TellaVo._Code.FreeRisk.Helper_FreeRiskEcuador.UnZip(zip, clave + ".pdf"));
            Assert.Contains("<secuencial>000000125</secuencial>", TellaVo._Code.FreeRisk.Helper_FreeRiskEcuador.UnZip(zip, clave + ".xml"));
        }

        [Fact]
        public void ReenvioYDescargaEnZip_ElZipNoSeEmpaquetaASiMismo()
        {
            // A key of issuer 0992345678001 whose working folder lists the zip before the RIDE and the XML.
            const string clave = "2307202401099234567800110010010000000061234567718";
            Procesar("REENVIO_EMAIL", Requerimiento(clave, "1", "<Email>ana@example.com</Email>"));
            string correo;
            byte[] reenviado = Correo(out correo)[clave + ".zip"];
            // The download takes the same request without Email and returns the zip as base64 in
            // resultDocument.
            byte[] descargado = Convert.FromBase64String(Valor(Procesar("DESCARGAR_DOCUMENTO", Requerimiento(clave, "1", "")), "resultDocument"));

            // Both the mailed zip and the downloaded zip must hold a readable RIDE and XML entry.
            foreach (byte[] zip in new[] { reenviado, descargado })
            {
                Assert.Contains("(NUMERO DE AUTORIZACION: " + clave + ") Tj", TellaVo._Code.FreeRisk.Helper_FreeRiskEcuador.UnZip(zip, clave + ".pdf"));
                Assert.Contains("<secuencial>000000125</secuencial>", TellaVo._Code.FreeRisk.Helper_FreeRiskEcuador.UnZip(zip, clave + ".xml"));
            }
        }

        [Fact]
        public void DescargarDocumento_DevuelveElPdfOFaltaUnNodo()
        {
            const string clave = "1503202401179001122300110010010000001251234567816";
            // With TipoRecepcion 2 the download returns the PDF alone, with result_code 12 and a
            // filetype of pdf in response_json.
            XmlDocument r = Procesar("DESCARGAR_DOCUMENTO", Requerimiento(clave, "2", ""));

            Assert.Equal("12", Valor(r, "result_code"));
            Assert.Contains("\"filetype\": \"pdf\"", Valor(r, "response_json"));
            Assert.Contains("(NUMERO DE AUTORIZACION: " + clave + ") Tj", Pdf(Convert.FromBase64String(Valor(r, "resultDocument"))));

            // Without archivo_Autorizacion the reply names the missing node. Its descripcion is
            // read at any depth rather than under response.
            XmlDocument falta = Procesar("DESCARGAR_DOCUMENTO", "<Requerimiento><IdComprobante>" + clave + "</IdComprobante></Requerimiento>");
            Assert.Equal("Falta el nodo archivo_Autorizacion", falta.SelectSingleNode("//descripcion").InnerText);
        }
    }
}
