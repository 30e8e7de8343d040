/*
 * Runs the Facturador Universal for Colombia through two AspNetHost sites in the Entorno fixture
 * that share one ProvidersStandIn. Carvajal gets the server's port, and Nortetec sets
 * Carvajal_Enable to 0 and points Carvajal_Test at the server's nortetec/invoiceService. Peticion
 * builds each SoapRequest from facturador, process, body and extra parameters, and Cuenta supplies
 * the account fields. Each test uses its own document numbers (4001, 4002, 4101, 4102, 5001)
 * because the server is shared across the class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Tests.Shared;
using TellaVo.Clases;
using TellaVo._Code.Universal.FacturadorUniversal;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>
    /// The Facturador Universal (behind the licence check) for Colombia in the site's ASP.NET domain: CARVAJAL against
    /// stubs/Providers (Carvajal.cs) with Carvajal_Enable=1 (Carvajal) and 0 (the Nortetec gateway), and UBLCOLOMBIA's folders.
    /// </summary>
    public class FacturadorUniversalColombiaTests : IClassFixture<FacturadorUniversalColombiaTests.Entorno>
    {
        public sealed class Entorno : IDisposable
        {
            /// <summary>
            /// Created by the field initializer before the constructor runs, so its Port and Url
            /// are ready for both sites.
            /// </summary>
            public readonly ProvidersStandIn Proveedores = new ProvidersStandIn();
            public readonly AspNetHost Carvajal, Nortetec;

            public Entorno()
            {
                Carvajal = new AspNetHost(proveedores: Proveedores.Port);
                // This site receives no provider port; with Carvajal_Enable set to 0 it takes the
                // other route, and Carvajal_Test sends that route to the shared server.
                Nortetec = new AspNetHost(ajustes: new Dictionary<string, string>
                {
                    { "Carvajal_Enable", "0" }, { "Carvajal_Test", Proveedores.Url + "nortetec/invoiceService" }
                });
            }

            /// <summary>
            /// Both sites are disposed before the server they call.
            /// </summary>
            public void Dispose() { Carvajal.Dispose(); Nortetec.Dispose(); Proveedores.Dispose(); }
        }

        private readonly Entorno entorno;
        public FacturadorUniversalColombiaTests(Entorno entorno) { this.entorno = entorno; }

        /// <summary>
        /// The facturador name goes into facturador_electronico, and parametros is appended
        /// verbatim inside parametros_adicionales.
        /// </summary>
        private static SoapRequest Peticion(string facturador, string proceso, string peticion, string parametros)
        {
            return new SoapRequest
            {
                Facturador = "FACTURADOR UNIVERSAL", Proceso = proceso, Xml_peticion = peticion,
                Xml_parametros_adicionales = "<parametros_adicionales><facturador_electronico>" + facturador + "</facturador_electronico>" + parametros + "</parametros_adicionales>"
            };
        }

        /// <summary>
        /// Only the password varies: "demo123" is accepted by the server and "otra" is refused in
        /// the tests below.
        /// </summary>
        private static string Cuenta(string password)
        {
            return "<username>demo</username><password>" + password + "</password><companyId>CO-1</companyId><accountId>900123456</accountId>";
        }

        [Fact]
        public void Carvajal_EmiteConsultaYDescargaElResultadoDian()
        {
            SoapRequest envio = Peticion("CARVAJAL", "ENVIAR_DOCUMENTO", Colombia.Documento("4001"), Cuenta("demo123"));
            string emitido = entorno.Carvajal.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(envio)).Xml;
            Assert.Equal("True", Colombia.Nodo(emitido, "//estado"));
            Assert.Equal("11", Colombia.Nodo(emitido, "//result_code"));
            // descripcion joins the code with a stage line; with no stage reported it reads
            // "00-\nEtapa: -".
            Assert.Equal("00-\nEtapa: -", Colombia.Nodo(emitido, "//descripcion"));
            // transactionId starts with the server's transaction, followed by document type,
            // prefix and number.
            string codigo = Colombia.Nodo(emitido, "//transactionId");
            Assert.EndsWith("|FA|SETP|4001", codigo);

            SoapRequest consulta = Peticion("CARVAJAL", "ESTADO_DOCUMENTO", "<Listar><code>" + codigo + "</code></Listar>", Cuenta("demo123"));
            Assert.Equal("11", Colombia.Nodo(entorno.Carvajal.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(consulta)).Xml, "//result_code"));

            string url = entorno.Proveedores.Url + "carvajal/invoiceService", transaccion = codigo.Split('|')[0];
            // DownloadDocumentos is called directly with the URL and credentials, bypassing
            // Procesar; asking for DIAN_RESULT of the FA document returns 11.
            string descarga = entorno.Carvajal.Run(() => ProcesarPeticiones_Carvajal.DownloadDocumentos(url, "demo", "demo123", "CO-1", "900123456", "FA", "4001", "SETP", "DIAN_RESULT", transaccion, "", ""));
            Assert.Equal("11", Colombia.Nodo(descarga, "//result_code"));
            // The same transaction with type NC is not found, and the client error comes back in
            // descripcion instead of an exception.
            descarga = entorno.Carvajal.Run(() => ProcesarPeticiones_Carvajal.DownloadDocumentos(url, "demo", "demo123", "CO-1", "900123456", "NC", "4001", "SETP", "DIAN_RESULT", transaccion, "", ""));
            Assert.EndsWith("Etapa: Error de Cliente-El recurso solicitado no ha sido encontrado.", Colombia.Nodo(descarga, "//descripcion"));
        }

        [Fact]
        public void Carvajal_ClaveIncorrecta_DevuelveLaFallaSoap()
        {
            SoapRequest envio = Peticion("CARVAJAL", "ENVIAR_DOCUMENTO", Colombia.Documento("4002"), Cuenta("otra"));
            string emitido = entorno.Carvajal.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(envio)).Xml;

            // The SOAP fault for the bad password comes back as 99, with its 401 code and the
            // Recepción stage in descripcion.
            Assert.Equal("99", Colombia.Nodo(emitido, "//result_code"));
            Assert.Equal("401-\nEtapa: Recepción-Usuario o clave invalidos", Colombia.Nodo(emitido, "//descripcion"));
        }

        [Fact]
        public void Nortetec_EmiteConsultaYDescargaElResultadoDian()
        {
            SoapRequest envio = Peticion("CARVAJAL", "ENVIAR_DOCUMENTO", Colombia.Documento("4101"), Cuenta("demo123"));
            string emitido = entorno.Nortetec.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(envio)).Xml;
            Assert.Equal("True", Colombia.Nodo(emitido, "//estado"));
            Assert.Equal("11", Colombia.Nodo(emitido, "//result_code"));
            Assert.EndsWith("|FA|SETP|4101", Colombia.Nodo(emitido, "//transactionId"));
            Assert.Equal("face_f09001234560000001005.xml", Colombia.Nodo(emitido, "//archivo_emitido"));

            // An empty nit leaves the issuer's NIT blank, and the gateway refuses with FAJ21.
            envio = Peticion("CARVAJAL", "ENVIAR_DOCUMENTO", Colombia.Documento("4102", nit: ""), Cuenta("demo123"));
            string rechazado = entorno.Nortetec.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(envio)).Xml;
            Assert.Equal("99", Colombia.Nodo(rechazado, "//result_code"));
            Assert.Contains("FAJ21: El NIT del emisor es requerido", Colombia.Nodo(rechazado, "//descripcion"));

            // A status query with the wrong password returns the HTTP status line of the refusal
            // as descripcion.
            SoapRequest consulta = Peticion("CARVAJAL", "ESTADO_DOCUMENTO", "<Listar><code>" + Colombia.Nodo(emitido, "//transactionId") + "</code></Listar>", Cuenta("otra"));
            Assert.Equal("Status Code: Unauthorized, Status Description: Unauthorized",
                Colombia.Nodo(entorno.Nortetec.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(consulta)).Xml, "//descripcion"));
        }

        /// <summary>UBL Colombia status with the modules as the service leaves them when the licence refuses (none active).</summary>
        public static string UblSinModulos(SoapRequest request)
        {
            // Calls FacturadoresListado.DiccionarioModulos and then processes in the same domain;
            // the test runs this method through Run so that both calls happen inside the site.
            FacturadoresListado.DiccionarioModulos();
            return ProcesarPeticiones_FacturadorUniversal.Procesar(request).Xml;
        }

        [Fact]
        public void UblColombia_EscribeElArchivoYRespondeSinElModuloDobleVia()
        {
            // The folder lives inside the site's copy, so files written here stay out of the
            // shared output folder.
            string carpeta = Path.Combine(entorno.Carvajal.Sitio, "ubl");
            // Emitted, status and processed paths each end in '/', and the service writes the file
            // with the xml extension.
            string rutas = "<extension_archivo>xml</extension_archivo><ruta_archivo_emitido>" + carpeta + "/emitidos/</ruta_archivo_emitido>" +
                           "<ruta_estado_documento>" + carpeta + "/estados/</ruta_estado_documento><ruta_procesados_dian>" + carpeta + "/procesados/</ruta_procesados_dian>";
            SoapRequest envio = Peticion("UBLCOLOMBIA", "ENVIAR_DOCUMENTO", Colombia.Documento("5001"), rutas);
            string emitido = entorno.Carvajal.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(envio)).Xml;
            // The emitted file is named from the document's prefix and number plus a date, and it
            // holds a UBL Invoice root.
            Assert.Equal("SETP5001_2024-05-10.xml", Colombia.Nodo(emitido, "//archivo_emitido"));
            Assert.StartsWith("<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\"", File.ReadAllText(Path.Combine(carpeta, "emitidos", "SETP5001_2024-05-10.xml")));

            // archivo_emitido names the file written above, so the status query refers to that
            // document.
            SoapRequest consulta = Peticion("UBLCOLOMBIA", "ESTADO_DOCUMENTO", "<Listar/>", rutas + "<archivo_emitido>SETP5001_2024-05-10.xml</archivo_emitido>");
            // The two-way module (reading the status back from its folder) comes with the licence, which refuses here:
            // the one-way answer is the code's automatic one.
            Assert.Equal("Respuesta automatica generada por Empresa Ejemplo Ltda.", Colombia.Nodo(entorno.Carvajal.Run(() => UblSinModulos(consulta)), "//result_message"));
        }
    }
}
