// Stand-in for FirmaSAT.Sat of the commercial FirmaSAT library: checks the key against the certificate, reads the
// certificate, makes the original string of a CFDI (attribute values in document order) and seals it (RSA-SHA256),
// with X509Certificate2 and BouncyCastle. Only the members 005_DorvaRen calls.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace FirmaSAT
{
    public static class Sat
    {
        internal const int ErrorLlave = 1;
        internal const int ErrorCertificado = 2;
        internal const int ErrorPareja = 3;
        internal const int ErrorXml = 4;

        public static int CheckKeyAndCert(string keyFile, string password, string certFile)
        {
            RsaPrivateCrtKeyParameters llave = LeerLlave(keyFile, password);
            if (llave == null) return ErrorLlave;
            X509Certificate2 cert = LeerCertificado(certFile);
            if (cert == null) return ErrorCertificado;
            byte[] modulo = cert.GetRSAPublicKey().ExportParameters(false).Modulus;
            if (!modulo.SequenceEqual(llave.Modulus.ToByteArrayUnsigned()))
            {
                General.UltimoError = General.ErrorLookup(ErrorPareja);
                return ErrorPareja;
            }
            return 0;
        }

        public static string GetCertAsString(string certFile)
        {
            X509Certificate2 cert = LeerCertificado(certFile);
            return cert == null ? "" : Convert.ToBase64String(cert.RawData);
        }

        /// <summary>Número de certificado: el número de serie leído como texto (dígitos ASCII); si no lo es, en hexadecimal.</summary>
        public static string GetCertNumber(string certFile)
        {
            X509Certificate2 cert = LeerCertificado(certFile);
            if (cert == null) return "";
            byte[] serie = cert.GetSerialNumber().Reverse().ToArray();
            return serie.All(b => b >= '0' && b <= '9') ? Encoding.ASCII.GetString(serie) : cert.SerialNumber;
        }

        public static string MakePipeStringFromXml(string xmlFile)
        {
            XmlDocument doc = LeerXml(xmlFile);
            return doc == null ? "" : CadenaOriginal(doc);
        }

        public static string MakeDigestFromXml(string xmlFile)
        {
            string cadena = MakePipeStringFromXml(xmlFile);
            if (cadena == "") return "";
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(cadena))).Replace("-", "").ToLowerInvariant();
        }

        public static string MakeSignatureFromXml(string xmlFile, string keyFile, string password)
        {
            XmlDocument doc = LeerXml(xmlFile);
            RsaPrivateCrtKeyParameters llave = LeerLlave(keyFile, password);
            return doc == null || llave == null ? "" : Sellar(CadenaOriginal(doc), llave);
        }

        /// <summary>Escribe en outputFile el XML con NoCertificado, Certificado y Sello puestos en el comprobante.</summary>
        public static int SignXml(string outputFile, string inputFile, string keyFile, string password, string certFile, SignOptions options)
        {
            int retorno = CheckKeyAndCert(keyFile, password, certFile);
            if (retorno != 0) return retorno;
            XmlDocument doc = LeerXml(inputFile);
            if (doc == null) return ErrorXml;
            XmlElement comprobante = doc.DocumentElement;
            bool v32 = comprobante.HasAttribute("version");
            comprobante.SetAttribute(v32 ? "noCertificado" : "NoCertificado", GetCertNumber(certFile));
            comprobante.SetAttribute(v32 ? "certificado" : "Certificado", GetCertAsString(certFile));
            comprobante.SetAttribute(v32 ? "sello" : "Sello", Sellar(CadenaOriginal(doc), LeerLlave(keyFile, password)));
            try
            {
                doc.Save(outputFile);
            }
            catch (Exception ex)
            {
                General.UltimoError = ex.Message;
                return ErrorXml;
            }
            return 0;
        }

        #region Auxiliares

        // Valores de los atributos en el orden del documento, sin Sello ni Certificado ni los de espacios de nombres,
        // con los espacios en blanco reducidos, entre "||" y separados por "|".
        private static string CadenaOriginal(XmlDocument doc)
        {
            // Every attribute of the whole document is taken, in document order, with no regard to
            // which element holds it. FirmaSAT builds the original string by the SAT's XSLT rules,
            // which name the fields and their order element by element, so the two strings can
            // differ for the same document.
            var valores = doc.SelectNodes("//@*").Cast<XmlAttribute>()
                .Where(a => a.Prefix != "xmlns" && a.Name != "xmlns" && a.Prefix != "xsi")
                .Where(a => !new[] { "sello", "certificado" }.Contains(a.LocalName.ToLowerInvariant()))
                .Select(a => string.Join(" ", a.Value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)))
                .Where(v => v != "");
            return "||" + string.Join("|", valores) + "||";
        }

        private static string Sellar(string cadena, RsaPrivateCrtKeyParameters llave)
        {
            ISigner firmador = SignerUtilities.GetSigner("SHA-256withRSA");
            firmador.Init(true, llave);
            byte[] bytes = Encoding.UTF8.GetBytes(cadena);
            firmador.BlockUpdate(bytes, 0, bytes.Length);
            return Convert.ToBase64String(firmador.GenerateSignature());
        }

        private static RsaPrivateCrtKeyParameters LeerLlave(string keyFile, string password)
        {
            try
            {
                return (RsaPrivateCrtKeyParameters)PrivateKeyFactory.DecryptKey(password.ToCharArray(), System.IO.File.ReadAllBytes(keyFile));
            }
            catch (Exception ex)
            {
                General.UltimoError = General.ErrorLookup(ErrorLlave) + ": " + ex.Message;
                return null;
            }
        }

        private static X509Certificate2 LeerCertificado(string certFile)
        {
            try
            {
                return new X509Certificate2(certFile);
            }
            catch (Exception ex)
            {
                General.UltimoError = General.ErrorLookup(ErrorCertificado) + ": " + ex.Message;
                return null;
            }
        }

        private static XmlDocument LeerXml(string xmlFile)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFile);
                return doc;
            }
            catch (Exception ex)
            {
                General.UltimoError = General.ErrorLookup(ErrorXml) + ": " + ex.Message;
                return null;
            }
        }

        #endregion
    }
}
