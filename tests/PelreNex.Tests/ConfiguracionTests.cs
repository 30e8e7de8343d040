/*
 * Tests frmConfiguracion of PelreNex against a database built from claveContingencia.sql and a
 * provider server from ProvidersStandIn, both shared through the Servidores fixture. The fixture
 * also writes a copy of TellaVo's Web.config pointing at that provider server. It then sets
 * application settings naming that copy, the log folder and the parent credentials. Each test
 * fills the form's connection fields, clicks its handlers by name and compares the message texts
 * shown. Registration is then confirmed by logging in to the provider with the key the test
 * derives itself.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using draroVel.Tests;
using PelreNex.Formas;
using Tests.Shared;
using Xunit;

namespace PelreNex.Tests
{
    /// <summary>The database (with 010's procedure) and Facture Colombia's stand-in, shared by the tests of frmConfiguracion.</summary>
    public sealed class Servidores : IDisposable
    {
        public readonly SqlServerStandIn Sql = new SqlServerStandIn("facturacion", "010_PelreNex/db/claveContingencia.sql");
        public readonly ProvidersStandIn Proveedores = new ProvidersStandIn();
        /// <summary>
        /// RutaLog is the folder the logs are read from and, with .config appended, also the path
        /// of the rewritten Web.config copy.
        /// </summary>
        public readonly string RutaLog = Path.Combine(Path.GetTempPath(), "pelrenex-" + Guid.NewGuid().ToString("N"));

        public Servidores()
        {
            // Starts from the test output folder and walks up until Program.sln is found, so
            // Web.config can be read from the source tree.
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(raiz, "Program.sln"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            string webConfig = RutaLog + ".config";
            // The fixed local provider address in the copy is replaced by the URL of Proveedores,
            // so calls made through this configuration reach the test server.
            File.WriteAllText(webConfig, File.ReadAllText(Path.Combine(raiz, "006_TellaVo/src/TellaVo/Web.config"))
                .Replace("http://127.0.0.1:8090/", Proveedores.Url));
            // The parent password is stored encoded with TellaVo.IniCryptClass.Encode, the same
            // encoding the bad-credentials test uses for txtPasswordFact.
            Mensajes.AppSettings("RutaSWZenrilin", webConfig, "RutaLog", RutaLog,
                "UsuarioPadreTest", "demo", "PasswordPadreTest", TellaVo.IniCryptClass.Encode("demo123"),
                "ContratoPadreTest", "900100200", "SubscripcionPadreTest", "suscripcion");
        }

        public void Dispose()
        {
            Sql.Dispose();
            Proveedores.Dispose();
        }
    }

    public class ConfiguracionTests : IClassFixture<Servidores>
    {
        private readonly Servidores servidores;
        public ConfiguracionTests(Servidores servidores) { this.servidores = servidores; }

        private static string Sha1(string texto)
        {
            // Base64 of the SHA-1 of the UTF-8 text, used to derive the key and the hash that the
            // form is expected to produce.
            using (var sha1 = SHA1.Create()) return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(texto)));
        }

        private frmConfiguracion Forma()
        {
            var f = new frmConfiguracion();
            f.Show();
            Ui.Campo<Control>(f, "txtServidor").Text = "127.0.0.1";
            // The port goes in with a leading comma, because SQL Server writes a port after the
            // host that way.
            Ui.Campo<Control>(f, "txtPuerto").Text = "," + servidores.Sql.Port;
            Ui.Campo<Control>(f, "txtBasedatos").Text = servidores.Sql.Database;
            Ui.Campo<Control>(f, "txtUsuario").Text = SqlServerStandIn.User;
            Ui.Campo<Control>(f, "txtPassword").Text = SqlServerStandIn.Password;
            // The child contract that enters the hash and comes back as tenantId.
            Ui.Campo<Control>(f, "txtContratoHijo").Text = "800900100";
            return f;
        }

        /// <summary>Logs in with a software key, as the service does once it is registered: the tenant, or the refusal.</summary>
        private string Ingresar(string claveSoftware)
        {
            // Posts straight to the provider's auth endpoint with the subscription header and the
            // parent credentials, and puts the software key in s.
            var peticion = (HttpWebRequest)WebRequest.Create(servidores.Proveedores.Url + "facture/api/auth");
            peticion.Method = "POST";
            peticion.Headers["X-Who"] = "suscripcion";
            byte[] cuerpo = Encoding.UTF8.GetBytes("{\"u\":\"demo\",\"p\":\"demo123\",\"s\":\"" + claveSoftware + "\"}");
            using (Stream s = peticion.GetRequestStream()) s.Write(cuerpo, 0, cuerpo.Length);
            HttpWebResponse respuesta;
            // GetResponse throws WebException on an error status, but its Response still carries
            // the body, so a refusal comes back as text as well.
            try { respuesta = (HttpWebResponse)peticion.GetResponse(); }
            catch (WebException e) { respuesta = (HttpWebResponse)e.Response; }
            using (respuesta) using (var lector = new StreamReader(respuesta.GetResponseStream())) return lector.ReadToEnd();
        }

        [Fact]
        public void Ejecutar_RegistersTheServerKey_AndEliminarDropsIt()
        {
            string guid;
            using (var conexion = new SqlConnection(servidores.Sql.ConnectionString))
            {
                conexion.Open();
                guid = (string)new SqlCommand("SELECT database_guid FROM DatabaseGuid", conexion).ExecuteScalar();
            }
            // The key is the SHA-1 of the database GUID plus "-PRUEBAS", and the hash is the SHA-1
            // of the child contract, a dash and that key: for a GUID g, hash = Sha1("800900100-" +
            // Sha1(g + "-PRUEBAS")).
            string clave = Sha1(guid + "-PRUEBAS"), hash = Sha1("800900100-" + clave);
            Ui.Run(() =>
            {
                using (frmConfiguracion f = Forma())
                {
                    Assert.Equal("Pruebas", Ui.Campo<Control>(f, "zCmbAmbiente").Text);
                    // The message must show the hash followed by the key the procedure returns, so
                    // both derivations have to match the form's own.
                    Assert.Equal(new[] { hash + " - Retorno Sp: " + clave }, Mensajes.Responder(() => Ui.Click(f, "zbEjecutar1_Click")));
                    // With logging on, registration writes into RutaLog, which is read after the
                    // run.
                    Ui.Campo<CheckBox>(f, "chkGuardarLog").Checked = true;
                    Assert.Equal(new[] { "Registrado..." }, Mensajes.Responder(() => Ui.Click(f, "btnEjecutar_Click")));
                    // Once registered, a login with the hash returns the child contract as
                    // tenantId.
                    Assert.Contains("\"tenantId\":\"800900100\"", Ingresar(hash));
                    Assert.Equal(new[] { "Registrado..." }, Mensajes.Responder(() => Ui.Click(f, "btnEliminar_Click")));
                    // After btnEliminar, the same hash is refused with AUTH-02.
                    Assert.Contains("AUTH-02", Ingresar(hash));
                }
            });
            // The log holds the key masked as ****.
            Assert.Contains("Clave Contingencia: ****", string.Concat(Array.ConvertAll(Directory.GetFiles(servidores.RutaLog), File.ReadAllText)));
        }

        [Fact]
        public void GuardarLog_WritesIntoTheProgramsLogFolder()
        {
            // RutaLog of the program's own configuration (PelreNex.exe.config), as frmConfiguracion logs with "Guardar log".
            string ruta = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelreNex.exe")).AppSettings.Settings["RutaLog"].Value;
            // A unique line, so the search below can't match an entry left by an earlier run.
            string linea = "Clave Contingencia: **** " + Guid.NewGuid().ToString("N");
            TellaVo.Log.CreateLog(ruta, linea, false, "");
            Assert.Contains(linea, string.Concat(Array.ConvertAll(Directory.GetFiles(ruta), File.ReadAllText)));
        }

        [Fact]
        public void Ejecutar_WithBadCredentials_ShowsTheRefusal()
        {
            Ui.Run(() =>
            {
                using (frmConfiguracion f = Forma())
                {
                    // A wrong parent password, encoded like the real one, gets the API's refusal;
                    // the single message starts with the form's own text and ends with the
                    // provider's reason.
                    Ui.Campo<Control>(f, "txtPasswordFact").Text = TellaVo.IniCryptClass.Encode("otra");
                    var textos = Mensajes.Responder(() => Ui.Click(f, "btnEjecutar_Click"));
                    Assert.Single(textos);
                    Assert.StartsWith("Los datos de conexion a la API de Facture Colombia son incorrectos o no tiene acceso.", textos[0]);
                    Assert.EndsWith("Usuario o clave invalidos", textos[0]);
                }
            });
        }
    }
}
