/*
 * Two standalone helpers: one produces a Base64 SHA-1 digest of a text, and one builds an XML file
 * name from a document's prefix, number, tax id and timestamp.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TellaVo._Code.Colombia.Carvajal
{
    public class Helper_CarvajalColombia
    {
        /// <summary>
        /// Hashes the UTF-8 bytes of phrase. The 20-byte SHA-1 digest always comes back as a
        /// 28-character Base64 string.
        /// </summary>
        public static string GetSHA1String(String phrase)
        {
            SHA1CryptoServiceProvider sha1Hasher = new SHA1CryptoServiceProvider();
            byte[] hashedDataBytes = sha1Hasher.ComputeHash(Encoding.UTF8.GetBytes(phrase));
            return Convert.ToBase64String(hashedDataBytes);
        }

        private const string FA = "FA";
        private const string ND = "ND";
        private const string NC = "NC";

        /// <summary>
        /// Produces prefijo+consecutivo_nit_yyyyMMddHHmmss.xml. For example, prefix "SETP", number
        /// "15" and nit "900" give "SETP15_900_", then the 14-digit timestamp, then ".xml". Date
        /// and time are joined with a space and parsed by Convert.ToDateTime under the current
        /// culture outside the try, so a bad date surfaces as the original FormatException.
        /// </summary>
        public static string NombreArchivo(string fechaDocumento, string horaDocumento, string nit, string consecutivo, string prefijo)
        {
            string consecutivoDocumento = prefijo + consecutivo;

            fechaDocumento = fechaDocumento + " " + horaDocumento;
            fechaDocumento = Convert.ToDateTime(fechaDocumento).ToString("yyyyMMddHHmmss");

            try
            {
                string NombreArchivo = consecutivoDocumento + "_" + nit + "_" + fechaDocumento + ".xml";

                return NombreArchivo;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }


        private static string ToHex(string number)
        {
            string result = "";
            string auxresult = number;

            for (int i = 0; i < auxresult.Length; i++)
            {
                char c = auxresult[i];
                int valor = (int)c;
                result += String.Format("{0:x2}", Convert.ToUInt32(valor.ToString()));
            }

            return result;
        }

    }
}
