/*
 * Drives the static General helpers of ConnectKeyVault against a local process started from
 * Vault.exe. encrypt and decrypt round-trip text under a named key. mount, config and roles set up
 * a database secrets path, after which creds hands out a generated login. Results come back
 * through out parameters, a message and a status of "ok" or "error", while fnEncrypt and fnDecrypt
 * return theirs directly. xUnit builds the class once per test, so each test starts and disposes
 * its own process.
 */
using System;
using ConnectKeyVault;
using Tests.Shared;
using Xunit;

namespace ConnectKeyVault.Tests
{
    public class GeneralTests : IDisposable
    {
        /// <summary>
        /// The process arguments are built from p with the token that the tests treat as valid
        /// appended.
        /// </summary>
        private readonly StandIn vault = new StandIn("Vault.exe", p => p + " token-de-prueba");
        private string Url => "http://127.0.0.1:" + vault.Port;

        public void Dispose() => vault.Dispose();

        [Fact]
        public void EncryptThenDecrypt_GivesTheTextBack()
        {
            string cifrado, estado, plano;
            // encrypt and decrypt are given the URL with /v1, while fnEncrypt, fnDecrypt and the
            // setup calls get the bare URL.
            General.encrypt(Url + "/v1", "llave-empresa", "token-de-prueba", "contraseña de la base", out cifrado, out estado);
            Assert.Equal("ok", estado);
            Assert.StartsWith("vault:v1:", cifrado);
            General.decrypt(Url + "/v1", "llave-empresa", "token-de-prueba", cifrado, out plano, out estado);
            Assert.Equal("ok", estado);
            Assert.Equal("contraseña de la base", plano);
            // Only lengths are compared: the same text under another key must give ciphertext as
            // long as the first.
            Assert.Equal(cifrado.Length, ((string)General.fnEncrypt(Url, "otra-llave", "token-de-prueba", "contraseña de la base")).Length);
            Assert.Equal("contraseña de la base", (string)General.fnDecrypt(Url, "llave-empresa", "token-de-prueba", cifrado));
        }

        [Fact]
        public void MountConfigRolesCreds_HandOutGeneratedCredentials()
        {
            string mensaje, estado, usuario, clave;
            // creds fails until the secrets path is set up, which here takes mount with POST, then
            // config and roles in turn.
            General.creds(Url, "database", "token-de-prueba", out mensaje, out estado, out clave, out usuario);
            Assert.Equal("error", estado);
            General.mount(Url, "database", "POST", "token-de-prueba", out mensaje, out estado);
            Assert.Equal("Proceso realizado correctamente - mount - POST", mensaje);
            General.mount(Url, "database", "GET", "token-de-prueba", out mensaje, out estado);
            Assert.Equal("ok", estado);
            General.config(Url, "database", "connection", "server=127.0.0.1", "token-de-prueba", out mensaje, out estado);
            Assert.Equal("Proceso realizado correctamente - config/connection", mensaje);
            // An empty value for the lease setting still returns ok.
            General.config(Url, "database", "lease", "", "token-de-prueba", out mensaje, out estado);
            Assert.Equal("ok", estado);
            General.roles(Url, "database", "CREATE LOGIN x", "token-de-prueba", out mensaje, out estado);
            Assert.Equal("Proceso realizado correctamente - roles", mensaje);
            General.creds(Url, "database", "token-de-prueba", out mensaje, out estado, out clave, out usuario);
            Assert.Equal("Proceso realizado correctamente - creds", mensaje);
            // Generated user names start with v-accesbdcliente- and vary after it.
            Assert.StartsWith("v-accesbdcliente-", usuario);
            Assert.NotEmpty(clave);
        }

        [Fact]
        public void WrongToken_GivesErrorStatus()
        {
            string mensaje, estado;
            // When the token is refused, the out parameter that carries the ciphertext on success
            // holds the message with the HTTP status 401, and the status reads "error".
            General.encrypt(Url, "llave", "token-malo", "texto", out mensaje, out estado);
            Assert.Equal("error", estado);
            Assert.Contains("401", mensaje);
        }

        [Fact]
        public void VaultUnreachable_GivesErrorStatus()
        {
            // Nothing listens on a freshly freed port, so the request can't connect; the helper
            // still reports an error status and a message instead of throwing.
            int puerto = StandIn.FreePort();
            string mensaje, estado;
            General.encrypt("http://127.0.0.1:" + puerto + "/v1", "llave", "token-de-prueba", "texto", out mensaje, out estado);
            Assert.Equal("error", estado);
            Assert.NotEmpty(mensaje);
        }
    }
}
