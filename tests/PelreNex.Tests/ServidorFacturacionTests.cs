/*
 * Tests two server-settings forms against a throwaway config file made by Archivo. Each test opens
 * a form on that path, checks the fields filled from the file, edits some of them, fires the save
 * handler through Ui.Click and checks the status text. After Ui.Run returns, Valor reads the saved
 * file back by XPath. The first form rewrites only the first connection string, while the _AU form
 * also takes the port in its own field and writes API settings into appSettings.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using draroVel.Tests;
using PelreNex.Formas;
using Xunit;

namespace PelreNex.Tests
{
    public class ServidorFacturacionTests
    {
        private static string Archivo()
        {
            // A fresh GUID in the name gives every call its own file, so the tests share no state.
            string ruta = Path.Combine(Path.GetTempPath(), "pelrenex-" + Guid.NewGuid().ToString("N") + ".config");
            // Two connection strings let the tests prove that only the first is rewritten; the
            // four appSettings keys are what the _AU form shows and saves.
            File.WriteAllText(ruta, "<configuration><appSettings>" +
                "<add key=\"PLColab.Api.UserName\" value=\"usuario\" /><add key=\"PLColab.Api.Password\" value=\"clave\" />" +
                "<add key=\"PLColab.Api.SubscriptionKey\" value=\"emision\" /><add key=\"PLColab.Api.SubscriptionKeyReception\" value=\"recepcion\" />" +
                "</appSettings><connectionStrings>" +
                "<add name=\"Principal\" connectionString=\"Data Source=127.0.0.1,14330;Initial Catalog=Facturacion;User ID=sa;Password=uno\" />" +
                "<add name=\"Otra\" connectionString=\"Data Source=otro;Initial Catalog=Otra\" />" +
                "</connectionStrings></configuration>");
            return ruta;
        }

        private static string Valor(string ruta, string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(ruta);
            // SelectSingleNode gives null when nothing matches, so a missing node fails with
            // NullReferenceException rather than an assertion.
            return doc.SelectSingleNode(xpath).Value;
        }

        private static Control Campo(Form f, string nombre) { return Ui.Campo<Control>(f, nombre); }

        [Fact]
        public void ServidorFacturacion_LoadsAndSavesTheFirstConnectionString()
        {
            string ruta = Archivo();
            Ui.Run(() =>
            {
                using (var f = new frmConfiguracionServidorFacturacion(ruta))
                {
                    f.Show();
                    Assert.Equal("127.0.0.1,14330", Campo(f, "txtServidor").Text);
                    Assert.Equal("uno", Campo(f, "txtPassword").Text);
                    Campo(f, "txtBasedatos").Text = "Facturacion2";
                    Ui.Click(f, "btnEjecutar_Click");
                    Assert.Equal("*Se realizaron los cambios con éxito", Campo(f, "zTxtMensaje").Text.TrimEnd());
                }
            });
            // Only Initial Catalog was changed, yet the saved value is rebuilt: it ends with
            // Application Name=TellaVo and a trailing semicolon.
            Assert.Equal("Data Source=127.0.0.1,14330;Initial Catalog=Facturacion2;User ID=sa;Password=uno;Application Name=TellaVo;",
                Valor(ruta, "//connectionStrings/add[1]/@connectionString"));
            // The second entry stays exactly as Archivo wrote it.
            Assert.Equal("Data Source=otro;Initial Catalog=Otra", Valor(ruta, "//connectionStrings/add[2]/@connectionString"));
        }

        [Fact]
        public void ServidorFacturacionAU_LoadsAndSavesConnectionAndApiSettings()
        {
            string ruta = Archivo();
            Ui.Run(() =>
            {
                using (var f = new frmConfiguracionServidorFacturacion_AU(ruta))
                {
                    f.Show();
                    Assert.Equal("Facturacion", Campo(f, "txtBasedatos").Text);
                    Assert.Equal("recepcion", Campo(f, "zTxtSuscriptionReception").Text);
                    Campo(f, "txtServidor").Text = "127.0.0.1";
                    Campo(f, "txtPuerto").Text = " 1533 ";
                    Campo(f, "zTxtPasswordAU").Text = "nueva";
                    Ui.Click(f, "btnEjecutar_Click");
                    Assert.Equal("*Se realizaron los cambios con éxito", Campo(f, "zTxtMensaje").Text.TrimEnd());
                }
            });
            Assert.StartsWith("Data Source=127.0.0.1,1533;Initial Catalog=Facturacion;", Valor(ruta, "//connectionStrings/add[1]/@connectionString"));
            Assert.Equal("nueva", Valor(ruta, "//appSettings/add[@key='PLColab.Api.Password']/@value"));
            // A key left untouched in the form keeps its value from the file.
            Assert.Equal("usuario", Valor(ruta, "//appSettings/add[@key='PLColab.Api.UserName']/@value"));
        }
    }
}
