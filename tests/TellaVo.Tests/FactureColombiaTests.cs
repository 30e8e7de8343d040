using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;
using Tests.Shared;
using TellaVo._Code.Universal.FacturadorUniversal;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>What the Colombia tests share: a Facture document, the answer's nodes, the software key a tenant registers.</summary>
    internal static class Colombia
    {
        /// <summary>
        /// The document number is SETP plus the folio, e.g. "2001" gives SETP2001.
        /// tipo_documento_equivalente is 01, and an empty nit leaves the issuer's identification
        /// blank.
        /// </summary>
        public static string Documento(string folio, string nit = "900123456", string fecha = "2024-05-10")
        {
            return "<Facture><documento><encabezado><emisor numero_identificacion=\"" + nit + "\"/>" +
                   "<clasificacion tipo_documento=\"FA\" tipo_documento_equivalente=\"01\" fecha_documento=\"" + fecha + "\" hora_documento=\"10:30:00\"/>" +
                   "<numero_documento numeracion_prefijo=\"SETP\" numeracion_erp=\"" + folio + "\"/></encabezado></documento></Facture>";
        }

        /// <summary>
        /// Returns the InnerText of the first node matching the XPath, or null when none matches.
        /// The input must be well-formed XML, or LoadXml throws.
        /// </summary>
        public static string Nodo(string xml, string ruta)
        {
            var documento = new XmlDocument();
            documento.LoadXml(xml);
            XmlNode nodo = documento.SelectSingleNode(ruta);
            return nodo == null ? null : nodo.InnerText;
        }

        /// <summary>Registers SOFTWARE as the key of TENANT at the Facture-style API under URL, the way 010 does it.</summary>
        public static void RegistrarSoftware(string url, string tenant, string software)
        {
            // First authenticates with user demo, password demo123 and the tenant to obtain an
            // access token. It then posts the software key for that tenant as a bearer call. X-Who
            // carries SUB-1 on both calls, the same value that requests pass as
            // ocpApimSubscriptionKey.
            using (var web = new WebClient())
            {
                web.Headers["X-Who"] = "SUB-1";
                web.Headers["Content-Type"] = "application/json";
                string token = (string)JObject.Parse(web.UploadString(url + "/api/auth", "{\"u\":\"demo\",\"p\":\"demo123\",\"t\":\"" + tenant + "\"}"))["accessToken"];
                web.Headers["Content-Type"] = "application/json";
                web.Headers["authorization"] = "Bearer " + token;
                web.UploadString(url + "/api/security", "{\"tenantId\":\"" + tenant + "\",\"token\":\"" + software + "\"}");
            }
        }
    }

    /// <summary>
    /// ProcesarPeticiones_FactureColombia (behind the licence check) in the site's ASP.NET domain against stubs/Providers
    /// (FactureColombia.cs), and the Facturador Universal with FACTURE COLOMBIA over the SQL Server stand-in.
    /// </summary>
    public class FactureColombiaTests : IClassFixture<FactureColombiaTests.Entorno>
    {
        public sealed class Entorno : IDisposable
        {
            /// <summary>
            /// The database is built from the facturacion.sql script, and only the Facturador
            /// Universal test reads and writes it.
            /// </summary>
            public readonly SqlServerStandIn Sql = new SqlServerStandIn("ZenrilinFacturacionElectronica", "006_TellaVo/db/facturacion.sql");
            public readonly ProvidersStandIn Proveedores = new ProvidersStandIn();
            public readonly AspNetHost Sitio;

            public Entorno()
            {
                Sitio = new AspNetHost(proveedores: Proveedores.Port, sql: Sql.Port);
                Colombia.RegistrarSoftware(Proveedores.Url + "facture", "C900", "SW-900");
            }

            public void Dispose() { Sitio.Dispose(); Proveedores.Dispose(); Sql.Dispose(); }
        }

        private readonly Entorno entorno;
        public FactureColombiaTests(Entorno entorno) { this.entorno = entorno; }

        /// <summary>
        /// Sends contract C900, key SW-900 and subscription SUB-1, matching the fixture's
        /// registration. tipo fills documment_type, which the tests set to EMISION, DOCUMENTO or
        /// SUCURSAL, and password replaces only the API password.
        /// </summary>
        private string Facture(string proceso, string tipo, string peticion, string password = "demo123")
        {
            var request = new SoapRequest
            {
                Facturador = "FACTURE COLOMBIA", Proceso = proceso, Xml_peticion = peticion,
                Xml_parametros_adicionales = "<parametros_adicionales><username>demo</username><password>" + password + "</password><contrato>C900</contrato>" +
                    "<claveContingencia>SW-900</claveContingencia><ocpApimSubscriptionKey>SUB-1</ocpApimSubscriptionKey><documment_type>" + tipo + "</documment_type>" +
                    "<x-ref-documenttype>FA</x-ref-documenttype><x-ref-branch>B01</x-ref-branch><x-ref-thirdparty>T1</x-ref-thirdparty><request-id>R-1</request-id>" +
                    "<x-ref-process>P1</x-ref-process><environment_url>PRUEBAS</environment_url></parametros_adicionales>"
            };
            return entorno.Sitio.Run(() => ProcesarPeticiones_FactureColombia.Procesar(request)).Xml;
        }

        [Fact]
        public void EnviarEmision_PorElSdk_YSuCicloDeVida()
        {
            string emitido = Facture("ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("1001"));
            // A blank issuer NIT still yields an LDF, but its status comes back as rejection 20
            // with FAD06.
            string rechazado = Facture("ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("1002", nit: ""));

            Assert.Equal("True", Colombia.Nodo(emitido, "//EMISION/isSuccess"));
            Assert.Equal(96, Colombia.Nodo(emitido, "//EMISION/UUID").Length);
            string ldf = Colombia.Nodo(emitido, "//EMISION/LDF");
            string estado = Facture("ESTADO_DOCUMENTO", "EMISION", "<Listar><code>" + ldf + "</code></Listar>");
            // An accepted emission reports code 10, with a message that a credit note can be
            // issued.
            Assert.Equal("10", Colombia.Nodo(estado, "//result_code"));
            Assert.Contains("Es posible efectuar NC", Colombia.Nodo(estado, "//result_message"));

            estado = Facture("ESTADO_DOCUMENTO", "EMISION", "<Listar><code>" + Colombia.Nodo(rechazado, "//LDF") + "</code></Listar>");
            Assert.Equal("20", Colombia.Nodo(estado, "//result_code"));
            Assert.Contains("FAD06: El NIT del emisor es requerido", Colombia.Nodo(estado, "//result_message"));

            // An unknown LDF gives a not-found message somewhere in the answer.
            Assert.Contains("Documento no encontrado", Facture("ESTADO_DOCUMENTO", "EMISION", "<Listar><code>LDF99</code></Listar>"));
        }

        [Fact]
        public void EnviarDocumento_PorRest_ListarYDescargar()
        {
            string emitido = Facture("ENVIAR_DOCUMENTO", "DOCUMENTO", Colombia.Documento("2001"));
            string ldf = Colombia.Nodo(emitido, "//EMISION/LDF");
            Assert.Equal("True", Colombia.Nodo(emitido, "//EMISION/isSuccess"));
            // Sending folio 2001 again through DOCUMENTO is refused as a duplicate.
            Assert.Contains("Documento duplicado", Colombia.Nodo(Facture("ENVIAR_DOCUMENTO", "DOCUMENTO", Colombia.Documento("2001")), "//error/message"));

            // The listing is JSON in json_message. The document sent through DOCUMENTO appears in
            // the EMISION listing under its LDF, with folio SETP2001 and the same UUID.
            string lista = Colombia.Nodo(Facture("LISTAR_DOCUMENTOS", "EMISION", "<Listar/>"), "//json_message");
            JToken item = JObject.Parse(lista)["items"].Single(i => (string)i["LDF"] == ldf);
            Assert.Equal("SETP2001", (string)item["folio"]);
            Assert.Equal(Colombia.Nodo(emitido, "//UUID"), (string)item["UUID"]);

            // The download is base64 JSON whose content field is the sent XML, itself
            // base64-encoded.
            string descarga = Colombia.Nodo(Facture("DESCARGAR_DOCUMENTO", "DOCUMENTO", "<Listar><code>" + ldf + "</code></Listar>"), "//result_message");
            var archivo = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(descarga)));
            Assert.Contains("numeracion_erp=\"2001\"", Encoding.UTF8.GetString(Convert.FromBase64String((string)archivo["content"])));
        }

        [Fact]
        public void ActualizarSucursal_QuedaEnElListado()
        {
            // Updating branch B01 echoes its new name, and the SUCURSAL listing shows it as its
            // first item.
            string actualizado = Facture("ACTUALIZAR_DOCUMENTO", "SUCURSAL", "<sucursal><codigo>B01</codigo><nombre>Norte</nombre></sucursal>");

            Assert.Equal("Norte", Colombia.Nodo(actualizado, "//SUCURSAL/nombre"));
            string lista = Colombia.Nodo(Facture("LISTAR_DOCUMENTOS", "SUCURSAL", "<Listar/>"), "//json_message");
            Assert.Equal("Norte", (string)JObject.Parse(lista)["items"][0]["nombre"]);
        }

        [Fact]
        public void CredencialesIncorrectas_DevuelvenElErrorDelProveedor()
        {
            // With password "otra", a status query fails with the "03" connection error, while a
            // send returns the provider's own message and code 401.
            Assert.Contains("03 - Error: Los datos de conexion a la API de Facture Colombia son incorrectos", Facture("ESTADO_DOCUMENTO", "EMISION", "<Listar><code>X</code></Listar>", "otra"));
            string emitido = Facture("ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("1003"), "otra");
            Assert.Equal("Usuario o clave invalidos", Colombia.Nodo(emitido, "//EMISION/error/message"));
            Assert.Equal("401", Colombia.Nodo(emitido, "//EMISION/error/code"));
        }

        #region Facturador Universal + FACTURE COLOMBIA (Version2, SQL Server stand-in)
        /// <summary>
        /// Uses the same credentials, contract and key as Facture, but sends to FACTURADOR
        /// UNIVERSAL with facturador_electronico naming Facture Colombia and document type
        /// DOCUMENTO.
        /// </summary>
        private string Universal(string proceso, string peticion)
        {
            var request = new SoapRequest
            {
                Facturador = "FACTURADOR UNIVERSAL", Proceso = proceso, Xml_peticion = peticion,
                Xml_parametros_adicionales = "<parametros_adicionales><facturador_electronico>Facture Colombia</facturador_electronico><username>demo</username>" +
                    "<password>demo123</password><contrato>C900</contrato><claveContingencia>SW-900</claveContingencia><ocpApimSubscriptionKey>SUB-1</ocpApimSubscriptionKey>" +
                    "<documment_type>DOCUMENTO</documment_type></parametros_adicionales>"
            };
            return entorno.Sitio.Run(() => ProcesarPeticiones_FacturadorUniversal.Procesar(request)).Xml;
        }

        [Fact]
        public void Universal_EmiteEnLaBaseConsultaSuEstadoYDescargaPorElLdf()
        {
            string emitido = Universal("ENVIAR_DOCUMENTO", Colombia.Documento("3001"));
            // The transaction id is nit|tipo_documento_equivalente|document number. estado false
            // with result 99 shows the row is only stored and not yet emitted.
            Assert.Equal("900123456|01|SETP3001", Colombia.Nodo(emitido, "//transactionId"));
            Assert.Equal("false", Colombia.Nodo(emitido, "//estado"));
            Assert.Equal("99", Colombia.Nodo(emitido, "//result_code"));

            // What the database's own emitter does: the document goes to Facture and its stages come back.
            string ldf = Colombia.Nodo(Facture("ENVIAR_DOCUMENTO", "EMISION", Colombia.Documento("3001")), "//LDF");
            // Writes the LDF into the SETP3001 row as a parameter and marks validation and
            // acceptance as done, the state an emission reaches once its stages come back.
            using (var conexion = new SqlConnection(entorno.Sql.ConnectionString))
            using (var comando = new SqlCommand("UPDATE DocumentoEmision SET CodigoConsultaPT = @ldf, ValidacionDocumento = '1', AceptacionDocumento = '1' WHERE NumDoc = 'SETP3001'", conexion))
            {
                comando.Parameters.AddWithValue("@ldf", ldf);
                conexion.Open();
                comando.ExecuteNonQuery();
            }

            // With the row updated, the status by transaction id reports True and code 11, and
            // returns the LDF as archivo_emitido.
            string estado = Universal("ESTADO_DOCUMENTO", "<Listar><code>900123456|01|SETP3001</code></Listar>");
            Assert.Equal("True", Colombia.Nodo(estado, "//estado"));
            Assert.Equal("11", Colombia.Nodo(estado, "//result_code"));
            Assert.Equal(ldf, Colombia.Nodo(estado, "//archivo_emitido"));

            // The download is base64 JSON whose LDF is the one written into the row.
            string descarga = Universal("DESCARGAR_DOCUMENTO", "<Listar><code>900123456|01|SETP3001</code></Listar>");
            Assert.Equal(ldf, (string)JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Colombia.Nodo(descarga, "//result_message"))))["LDF"]);
        }
        #endregion
    }
}
