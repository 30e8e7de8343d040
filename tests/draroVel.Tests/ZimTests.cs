/*
 * Tests draroVel's ZIM settings, ZIM sign-in, role creation and Vault encryption, with each test
 * doing its WinForms work on the shared STA thread through Ui.Run. Each ZimTests instance copies
 * zim.xml to its own temp file, and that file's URI is the server URL the ZIM statics point at.
 * Configurar fills those statics, and Dispose deletes the copy and turns ZIM mode off. Empresa
 * rebuilds the shared app.config before the tests that need a database. While a test runs,
 * Asistente's timer records and closes message boxes and answers the VentanaIngreso window from
 * its queue of credentials.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using draroVel.Clases;
using draroVel.zForms.AdmonDelSistema;
using Tests.Shared;
using Xunit;
using Zeus.IdentityManager.Api;
using ZeusZIM;

namespace draroVel.Tests
{
    /// <summary>
    /// ZIM sign-in through the Zeus Identity Manager stand-in: its realm file (zim.xml, copied per test since created
    /// roles are written to it) is the server URL the ZIM settings name.
    /// </summary>
    public class ZimTests : IDisposable
    {
        /// <summary>
        /// A new Guid for every instance gives each test its own copy, so roles written in one test
        /// are not present in another.
        /// </summary>
        private readonly string reino = Path.Combine(Path.GetTempPath(), "zim-" + Guid.NewGuid().ToString("N") + ".xml");
        private string Url => new Uri(reino).AbsoluteUri;

        public ZimTests()
        {
            // File.Copy throws if the target exists; the Guid name keeps that from happening
            // between tests.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zim.xml"), reino);
        }

        public void Dispose()
        {
            File.Delete(reino);
            // ZIM mode is process-wide: the other test classes of this assembly run with it off.
            ZIM.isZIM = false;
            Aplicacion.isZim = false;
        }

        /// <summary>The ZIM settings of the application draroVel, as getInformacionZIM leaves them.</summary>
        private void Configurar(string urlVault)
        {
            ZIM.isZIM = true;
            // The chained assignment gives Client and strAplicacionZim the same value.
            ZIM.strAplicacionZim = ZIM.Client = "draroVel";
            ZIM.URL = Url;
            ZIM.Realm = "pruebas";
            ZIM.Code = "secreto-zim";
            ZIM.URL_Vault = urlVault;
            ZIM.ZeusIdentityManager = new ZeusOidcClient();
            // Configure reads the statics set just above, so these assignments must come first.
            ZIM.ZeusIdentityManager.Configure(ZIM.URL, ZIM.Realm, ZIM.Client, ZIM.Code);
        }

        /// <summary>A fresh app.config with one company on the SQL Server stand-in (ZIM flag as given), and its connection in use.</summary>
        private static void Empresa(SqlServerStandIn db, string empresa, string zim)
        {
            // Deleting first means companies left in app.config by earlier tests are gone before
            // the blank file is made.
            File.Delete(Ui.AppConfig);
            ZArchivoConfiguracion.crearXMLBlanco();
            // "host,port" is SQL Server's syntax for a non-default port.
            ZArchivoConfiguracion.crearConexion(empresa, "127.0.0.1," + db.Port, db.Database, SqlServerStandIn.User,
                SqlServerStandIn.Password, "draroVel", "", "", "", "", zim);
            new AppDatabase(db.ConnectionString).SaveConnection();
        }

        [Fact]
        public void Settings_SaveReloadAndSwitchZimOn()
        {
            // The database is disposed only after Ui.Run returns, so the UI work finishes while it
            // still exists.
            using (var db = new SqlServerStandIn("zim", "002_draroVel/db/zim.sql"))
                Ui.Run(() =>
                {
                    Empresa(db, "Norte", "0");
                    ZIM.strEmpresaConexion = "Norte";
                    ZIM.strAplicacionConexion = ZIM.strAplicacionZim = "draroVel";
                    // A modal message box pumps messages, which lets Asistente's timer record and
                    // close it, so Asistente must exist before Show.
                    using (var asistente = new Asistente(new[] { "ana", "clave-ana" }))
                    {
                        var forma = new FrmConfiguracionZimSettings();
                        forma.Show();
                        Assert.Equal(new[] { "Error, es posible que la aplicación no este configurada en ZIM." }, asistente.Mensajes);
                        string[] valores = { Url, "pruebas", "http://127.0.0.1:8200/v1", "secreto-zim" };
                        string[] campos = { "zTxtUrlZim", "zTxtRealm", "zTxtUrlVault", "zTxtSecreto" };
                        // The two arrays line up by index: valores[i] is typed into the field
                        // named campos[i].
                        for (int i = 0; i < campos.Length; i++) Ui.Campo<zText>(forma, campos[i]).Text = valores[i];
                        Ui.Click(forma, "zbGuardar1_Click");
                        Assert.Equal("*Proceso realizado con éxito", Ui.Campo<zLabel>(forma, "zTxtMensaje").Text);
                        // Saving adds no message, so the count stays at the one from loading.
                        Assert.Single(asistente.Mensajes);
                        forma.Dispose();

                        // Clearing the statics makes the second form show only what the save
                        // stored.
                        ZIM.URL = ZIM.Realm = ZIM.URL_Vault = ZIM.Code = null;
                        forma = new FrmConfiguracionZimSettings();
                        forma.Show();
                        Assert.Equal(valores, campos.Select(c => Ui.Campo<zText>(forma, c).Text));
                        Assert.Equal("draroVel", Ui.Campo<zText>(forma, "zTxtCliente").Text);
                        Assert.False(ZArchivoConfiguracion.isZim("Norte"));
                        // Checking the box alone writes the flag for Norte; no save click comes
                        // between these two asserts.
                        Ui.Campo<zCheckBox>(forma, "zChkActivarZim").Checked = true;
                        Assert.True(ZArchivoConfiguracion.isZim("Norte"));
                        Assert.Single(asistente.Mensajes);
                        forma.Dispose();
                    }
                });
        }

        [Fact]
        public void ZimLogin_RefusesAUserWithoutTheApplicationThenLandsInZFormInicio()
        {
            // Both scripts are loaded into the same database.
            using (var db = new SqlServerStandIn("draroVel", "002_draroVel/db/draroVel.sql", "002_draroVel/db/zim.sql"))
                Ui.Run(() =>
                {
                    Empresa(db, "Demo", "1");
                    Configurar("");
                    // setInformacionZIM stores the settings, and the next line clears the statics
                    // so the sign-in form must load them on its own.
                    ZIM.setInformacionZIM();
                    ZIM.URL = ZIM.Realm = ZIM.Client = ZIM.Code = ZIM.strAplicacionZim = null;

                    var ingreso = new zFrmIngreso { _form_inicio = new zFormInicio(), NombreAppZeus = "draroVel", strAplicacionZim = "draroVel" };
                    // The private rutaAppConfig field is set by reflection to the test's
                    // app.config.
                    typeof(zFrmIngreso).GetField("rutaAppConfig", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ingreso, Ui.AppConfig);
                    ingreso.Show();
                    Assert.True(ingreso.bitEstadoZim);
                    // Credentials are taken in order: luis first, then ana.
                    using (var asistente = new Asistente(new[] { "luis", "clave-luis" }, new[] { "ana", "clave-ana" }))
                    {
                        ingreso.cmdEntrar_Click(null, EventArgs.Empty);
                        // The refusal text is recorded twice, and no message is recorded for ana's
                        // sign-in.
                        Assert.Equal(new[] { "Usted no se encuentra autorizado.", "Usted no se encuentra autorizado." }, asistente.Mensajes);
                    }
                    // A successful sign-in shows zFormInicio and sets ana as the current user with
                    // her actions.
                    Assert.True(ingreso._form_inicio.Visible);
                    Assert.Equal("ana", Aplicacion.getUsuarioActual()["ds_login"]);
                    Assert.Contains("CREAR", Aplicacion.getAccionesUsuarioActual());
                    ingreso._form_inicio.Dispose();
                    ingreso.Dispose();
                });
        }

        [Fact]
        public void SaveOnPerfilesAndRole_CreatesTheRolesInZim()
        {
            // Only ZIM is used here; no database is opened.
            Ui.Run(() =>
            {
                Configurar("");
                var perfiles = new FrmPerfiles();
                Ui.Campo<zBuscador>(perfiles, "zBuscador1").Text = "adm";
                Ui.Click(perfiles, "zbGuardar1_Click");
                Assert.Equal("*Perfil creado con exito en ZIM. ", Ui.Campo<zLabel>(perfiles, "zTxtMensaje").Text);
                // Saving the same name a second time returns the error text instead of creating
                // the profile again.
                Ui.Click(perfiles, "zbGuardar1_Click");
                Assert.Equal("*Error al crear el perfil. ", Ui.Campo<zLabel>(perfiles, "zTxtMensaje").Text);

                var rol = new FrmRole();
                Ui.Campo<zBuscador>(rol, "zBuscador1").Text = "cajero";
                Ui.Click(rol, "zbGuardar1_Click");
                Assert.Equal("*Rol creado con exito en ZIM. ", Ui.Campo<zLabel>(rol, "zTxtMensaje").Text);
                // Created roles are written into the realm copy, so reading it checks that they
                // reached ZIM; "adm" becomes ZEUS.DRAROVEL.PERFIL.ADM.
                string roles = File.ReadAllText(reino);
                Assert.Contains("\"ZEUS.DRAROVEL.PERFIL.ADM\"", roles);
                Assert.Contains("\"ZEUS.DRAROVEL.ROL.CAJERO\"", roles);
                perfiles.Dispose();
                rol.Dispose();
            });
        }

        [Fact]
        public void VaultEncryptDecrypt_WithTheZimToken()
        {
            // Declared outside the lambdas so the token carries from the first Ui.Run into the
            // second.
            string token = null;
            Ui.Run(() =>
            {
                Configurar("");
                using (new Asistente(new[] { "ana", "clave-ana" }))
                    Assert.True(ZIM.Reconectar(false));
                token = ZIM.ZeusIdentityManager.GetTokenAccess().Token;
            });
            Assert.NotNull(token);
            // The token from the first step is appended to the arguments that Vault.exe starts
            // with.
            using (var vault = new StandIn("Vault.exe", p => p + " " + token))
                Ui.Run(() =>
                {
                    // Points URL_Vault at the port where Vault.exe listens.
                    ZIM.URL_Vault = "http://127.0.0.1:" + vault.Port + "/v1";
                    string cifrado = ZIM.getVaultEncrypt("clave de la base");
                    // A round trip: decrypting the cipher text must return the original plain
                    // text.
                    Assert.StartsWith("vault:v1:", cifrado);
                    Assert.Equal("clave de la base", ZIM.getVaultDecrypt(cifrado));
                });
        }
    }

    /// <summary>
    /// Plays the user while a test runs on the UI thread: notes and closes each message box, and signs in the
    /// stand-in's sign-in window with the next user and password given.
    /// </summary>
    internal sealed class Asistente : IDisposable
    {
        /// <summary>
        /// Message texts in the order the boxes were found.
        /// </summary>
        public readonly List<string> Mensajes = new List<string>();
        private readonly Queue<string[]> credenciales;
        /// <summary>
        /// A WinForms Timer ticks on the thread that created it, so Asistente must be built inside
        /// Ui.Run.
        /// </summary>
        private readonly Timer reloj = new Timer { Interval = 100 };

        public Asistente(params string[][] credenciales)
        {
            this.credenciales = new Queue<string[]>(credenciales);
            reloj.Tick += Revisar;
            reloj.Start();
        }

        private void Revisar(object sender, EventArgs e)
        {
            // ToArray takes a copy because closing forms changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Message box forms are recognised by their private msgbox_text field.
                FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (texto != null)
                {
                    Mensajes.Add((string)texto.GetValue(f));
                    f.Close();
                }
                else if (f.GetType().Name == "VentanaIngreso" && f.Visible && credenciales.Count > 0)
                {
                    // Each sign-in window uses one pair; once the queue is empty the window is
                    // left open until Ui.Run times out.
                    string[] c = credenciales.Dequeue();
                    f.Controls["txtUsuario"].Text = c[0];
                    f.Controls["txtContrasena"].Text = c[1];
                    Ui.Click(f, "btnIngresar_Click");
                }
            }
        }

        /// <summary>
        /// Disposing the timer stops further ticks once the test's using block ends.
        /// </summary>
        public void Dispose() => reloj.Dispose();
    }
}
