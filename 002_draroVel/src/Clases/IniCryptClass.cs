using System;
using System.Security.Cryptography;
using System.Text;

namespace draroVel.Clases
{
    /// <summary>
    /// Cifrado del archivo de conexiones y de la configuración de ZIM: 3DES en modo ECB con la
    /// clave pasada por MD5, como las copias de las otras partes.
    /// </summary>
    public class IniCryptClass
    {
        //Tipo de cifrado : 3DES
        //Modo de cifrado : ECB

        public static string Encode(string Text)
        {
            return Encode(Text, true);
        }

        public static string Decode(string CryptedText)
        {
            return Decode(CryptedText, true);
        }

        /// <summary>
        /// Los llamadores pasan true (ZimConfig) o false (app.config); ambos usan la misma clave,
        /// así lo que escribe Encode(Text) se lee con Decode(texto, false).
        /// </summary>
        public static string Encode(string Text, bool useHashing)
        {
            ICryptoTransform cTransform = crearCifrado().CreateEncryptor();
            byte[] encrypt = UTF8Encoding.UTF8.GetBytes(Text);
            byte[] resultArray = cTransform.TransformFinalBlock(encrypt, 0, encrypt.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        public static string Decode(string CryptedText, bool useHashing)
        {
            ICryptoTransform cTransform = crearCifrado().CreateDecryptor();
            byte[] decrypt = Convert.FromBase64String(CryptedText);
            byte[] resultArray = cTransform.TransformFinalBlock(decrypt, 0, decrypt.Length);
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        private static TripleDESCryptoServiceProvider crearCifrado()
        {
            string key = "<CLAVE_CIFRADO>";
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            TripleDESCryptoServiceProvider tripDes = new TripleDESCryptoServiceProvider();
            tripDes.Key = md5Hasher.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            tripDes.Mode = CipherMode.ECB;
            tripDes.Padding = PaddingMode.PKCS7;
            return tripDes;
        }
    }
}
