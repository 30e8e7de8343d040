/*
 * Tests the CFDI sealing code of DorvaRen on the sample files in the Datos folder. XmlSellar is
 * built from a request string, and its seal methods report failure through DescripcionError.
 * SelloCFDI builds the original string of an XML through an XSLT and signs it with the private
 * key. Each test copies the sample XML into its own temporary folder, because the request names
 * that copy as the file to seal.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using DorvaRen;
using Xunit;

namespace DorvaRen.Tests
{
    public class XmlSellarTests : IDisposable
    {
        const string Pwd = "12345678a";
        /// <summary>
        /// The request built below always carries a Licencia element, yet both seal methods are
        /// expected to end with this exact text.
        /// </summary>
        const string SinLicencia = "No se tiene un archivo de configuración válido. Favor de instalar desde el setup CFDI";
        readonly string datos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos");
        readonly string dir = Path.Combine(Path.GetTempPath(), "dorvaren-" + Guid.NewGuid().ToString("N"));

        public XmlSellarTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        string Cer => Path.Combine(datos, "prueba.cer");
        string Key => Path.Combine(datos, "prueba.key");

        // The request as 006 writes it (RequestXml.GetXml): <LanteroCFDI> followed by the licence XML.
        XmlSellar Sellador(string pwdKey)
        {
            string xml = Path.Combine(dir, "cfdi.xml");
            // File.Copy throws when the target exists, so Sellador can run only once in each
            // test's folder.
            File.Copy(Path.Combine(datos, "cfdi.xml"), xml);
            // Only PWDKEY varies between tests; the certificate, key and copied XML paths go into
            // RUTACER, RUTAKEY and RUTAARCHIVO.
            string peticion = "<LanteroCFDI><IDSESION>2403011000</IDSESION><FECHA>2024-03-01T10:00:00</FECHA><SERVIDOR /><USUARIO>u</USUARIO>" +
                "<PASSWORD>p</PASSWORD><CUENTA /><TOKEN /><ACCION>SELLAR</ACCION><RUTACER>" + Cer + "</RUTACER><RUTAKEY>" + Key + "</RUTAKEY>" +
                "<PWDKEY>" + pwdKey + "</PWDKEY><PWDPFX /><UUID /><RFC>AAA010101AAA</RFC><TIMEOUT>30</TIMEOUT><RUTAARCHIVO>" + xml + "</RUTAARCHIVO>" +
                "<GUARDARLOG>0</GUARDARLOG><MODOPRUEBAS>1</MODOPRUEBAS><USARFIRMASAT>1</USARFIRMASAT><RUTAXMLCFDI /></LanteroCFDI>" +
                "<Licencia Numero=\"1\" />";
            return new XmlSellar(peticion);
        }

        [Fact]
        public void SelloFirmaSAT_SinLicencia_Rechaza()
        {
            XmlSellar sellador = Sellador(Pwd);
            sellador.SelloFirmaSAT();
            Assert.Equal(SinLicencia, sellador.DescripcionError);
        }

        [Fact]
        public void SelloSCP_SinLicencia_Rechaza()
        {
            XmlSellar sellador = Sellador(Pwd);
            sellador.SelloSCP();
            Assert.Equal(SinLicencia, sellador.DescripcionError);
        }

        [Fact]
        public void CadenaOriginal_y_Sello_VerificanConElCertificado()
        {
            var sello = new SelloCFDI.SelloCFDI();
            // The original string is the pipe-delimited text the XSLT makes from the XML;
            // comparing it whole checks the field order as well as the values.
            string cadena = sello.ObtenerCadenaOriginal(Path.Combine(datos, "cfdi.xml"), Path.Combine(datos, "cadena.xslt"));
            Assert.Equal("||4.0|A|17|2024-03-01T10:00:00|100.00|MXN|116.00|I|01|01000|AAA010101AAA|PRUEBA SA DE CV|601|XAXX010101000|PUBLICO EN GENERAL|S01||", cadena);

            // The Base64 signature is checked by verifying it against the certificate's public
            // key, with SHA-256 and PKCS#1 v1.5 padding over the UTF-8 bytes of the string, not by
            // comparing it to a fixed value.
            string firma = sello.SellaCadena256(Key, Pwd, cadena);
            using (RSA publica = new X509Certificate2(Cer).GetRSAPublicKey())
                Assert.True(publica.VerifyData(Encoding.UTF8.GetBytes(cadena), Convert.FromBase64String(firma), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // A missing XSLT gives an empty string rather than an exception.
            Assert.Equal("", sello.ObtenerCadenaOriginal(Path.Combine(datos, "cfdi.xml"), Path.Combine(datos, "no-existe.xslt")));
        }

        [Fact]
        public void ContrasenaIncorrecta_DaElErrorDelCodigo()
        {
            XmlSellar sellador = Sellador("otra");
            sellador.SelloFirmaSAT();
            // With a wrong password the key check message is reported instead of the licence one,
            // so that check is reached first.
            Assert.StartsWith("Verificacion de Key, Cer, Psw", sellador.DescripcionError);
            // SellaCadena256 signals a bad password by returning an empty string.
            Assert.Equal("", new SelloCFDI.SelloCFDI().SellaCadena256(Key, "otra", "||4.0||"));
        }
    }
}
