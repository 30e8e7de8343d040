/*
 * Tests the e-mail settings form against a copy of the service's Web.config. CopiaWebConfig must
 * run before the form is built: it finds the repository root, copies the file to a temp path and
 * stores that path under RutaWSConfig in the tests' own appSettings. Clicks go through
 * Mensajes.Responder, which answers every message box with Yes and returns their texts in order,
 * the confirmation first and the outcome second. Valor then reads keys back from the copy.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using draroVel.Tests;
using Xunit;

namespace PelviFen.Tests
{
    public class ConfiguracionWSTests
    {
        /// <summary>A copy of the service's Web.config, named by RutaWSConfig.</summary>
        private static string CopiaWebConfig()
        {
            // Climbs from the output folder one parent at a time until it reaches a folder that
            // holds Program.sln.
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(raiz, "Program.sln"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            string copia = Path.Combine(Path.GetTempPath(), "pelvifen-" + Guid.NewGuid().ToString("N") + ".config");
            File.Copy(Path.Combine(raiz, "006_TellaVo/src/TellaVo/Web.config"), copia);
            Mensajes.AppSettings("RutaWSConfig", copia);
            return copia;
        }

        private static string Valor(string archivo, string clave)
        {
            var doc = new XmlDocument();
            doc.Load(archivo);
            return doc.SelectSingleNode("configuration/appSettings/add[@key='" + clave + "']/@value").Value;
        }

        private static Control Campo(Form f, string nombre) { return Ui.Campo<Control>(f, nombre); }

        [Fact]
        public void Guardar_WritesTheChangedEmailSettings()
        {
            string copia = CopiaWebConfig();
            Ui.Run(() =>
            {
                using (var f = new frmConfiguracionWS())
                {
                    Assert.Equal("facturacion@example.com", Campo(f, "zTxtEmail").Text);
                    Assert.Equal("2525", Campo(f, "zTxtPuerto").Text);
                    Assert.Equal("user1@mail.co,user2@mail.co", Campo(f, "zTxtCc").Text);
                    Campo(f, "zTxtEmail").Text = "envios@example.com";
                    // Surrounding blanks are dropped on save, so " clave " is stored as clave.
                    Campo(f, "zTxtPass").Text = " clave ";
                    Campo(f, "zTxtCc").Text = "a@example.com, b@example.com";
                    Campo(f, "zTxtPuerto").Text = "587";
                    // A checked box is stored as 1 under email_EnableSsl.
                    Ui.Campo<CheckBox>(f, "zCheckSsl").Checked = true;
                    var textos = Mensajes.Responder(() => Ui.Click(f, "zbGuardar1_Click"));
                    Assert.Equal("Los datos se han guardado de forma exitosa", textos[1]);
                }
            });
            Assert.Equal("envios@example.com", Valor(copia, "email_user"));
            Assert.Equal("clave", Valor(copia, "email_Password"));
            Assert.Equal("a@example.com,b@example.com", Valor(copia, "email_CC"));
            Assert.Equal("587", Valor(copia, "email_Port"));
            Assert.Equal("1", Valor(copia, "email_EnableSsl"));
            // The SMTP field was not edited, so email_SmtpClient still holds the value from the
            // copied file.
            Assert.Equal("127.0.0.1", Valor(copia, "email_SmtpClient"));
        }

        [Fact]
        public void Restablecer_ReloadsTheFile()
        {
            CopiaWebConfig();
            Ui.Run(() =>
            {
                using (var f = new frmConfiguracionWS())
                {
                    // This edit is never saved; restoring reads the file again, so the field
                    // returns to the file's 127.0.0.1.
                    Campo(f, "zTxtSmtp").Text = "smtp.sin.guardar";
                    var textos = Mensajes.Responder(() => Ui.Click(f, "zbRestablecer1_Click"));
                    Assert.Equal("Los datos se reestablecieron de forma exitosa", textos[1]);
                    Assert.Equal("127.0.0.1", Campo(f, "zTxtSmtp").Text);
                }
            });
        }

        [Fact]
        public void Guardar_RefusesAnEmptyOrMalformedField()
        {
            string copia = CopiaWebConfig();
            string antes = File.ReadAllText(copia);
            Ui.Run(() =>
            {
                using (var f = new frmConfiguracionWS())
                {
                    // A blank password counts as empty: after the confirmation is answered, the
                    // refusal is the only other box.
                    Campo(f, "zTxtPass").Text = " ";
                    var textos = Mensajes.Responder(() => Ui.Click(f, "zbGuardar1_Click"));
                    Assert.Equal(new[] { "¿Seguro que desea guardar los datos?", "El campo 'Contraseña de Usuario' se encuentra vacio" }, textos);
                    Campo(f, "zTxtPass").Text = "clave";
                    // A trailing comma leaves an empty address, and the form reports the CC list
                    // as malformed.
                    Campo(f, "zTxtCc").Text = "a@example.com,";
                    textos = Mensajes.Responder(() => Ui.Click(f, "zbGuardar1_Click"));
                    Assert.StartsWith("El campo 'Reenviar Copia (CC)' posee un formato invalido", textos[1]);
                }
            });
            // Neither refused save may touch the copy.
            Assert.Equal(antes, File.ReadAllText(copia));
        }
    }
}
