/*
 * Decrypts a Base64 string with Rijndael, using key and IV bytes taken from two string constants,
 * and returns the plain text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TellaVo._Code.General
{
    public class Helper_EstadoCliente
    {
        const string KEYPASSWORD = "<KEY_PLACEHOLDER>";
        const string HASH = "<IV_PLACEHOLDER>";
        const string FECHA_CREACION = "fechaCreacion";

        /// <summary>
        /// The ASCII bytes of the constants must be valid Rijndael sizes (16, 24 or 32 for the key,
        /// 16 for the IV), or CreateDecryptor throws. Defaults are CBC with PKCS7 padding. Invalid
        /// Base64 throws FormatException, and a mismatched key usually fails on padding with
        /// CryptographicException. The reader honours a byte order mark and otherwise decodes
        /// UTF-8.
        /// </summary>
        public static string Desencripta(string Cadena)
        {
            byte[] Key = System.Text.ASCIIEncoding.ASCII.GetBytes(KEYPASSWORD);
            byte[] IV = System.Text.ASCIIEncoding.ASCII.GetBytes(HASH);
            byte[] inputByteArray = Convert.FromBase64String(Cadena);
            string resultadoFinal = string.Empty;

            //Crea la instancia de Rijdael, que tiene el nombre de AES
            RijndaelManaged rijndaelManaged = new RijndaelManaged();

            using (MemoryStream msEncrypt = new MemoryStream(inputByteArray))
            {
                using (var csDecrypt = new CryptoStream(msEncrypt, rijndaelManaged.CreateDecryptor(Key, IV), CryptoStreamMode.Read))
                {
                    using (var srDecrypt = new StreamReader(csDecrypt, true))
                        resultadoFinal = srDecrypt.ReadToEnd();
                }
            }
            return resultadoFinal;
        }
    }
}
