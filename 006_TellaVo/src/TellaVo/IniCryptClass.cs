/*
 * Encrypts text to a Base64 string with Triple DES and decrypts it back. Each method builds the
 * same key by hashing a fixed key string with MD5 over its UTF-8 bytes, then uses ECB mode with
 * PKCS7 padding. Decode therefore accepts only strings that Encode produced with the same key
 * string. The two methods share no state, so they can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using System.Security.Cryptography;
using Microsoft.SqlServer.Server;

namespace TellaVo
{
    public class IniCryptClass
    {
        private static string temp = string.Empty;

        //Tipo de cifrado : 3DES
        //Modo de cifrado : ECB

        [SqlProcedure]
        public static string Encode(string Text)
        {
            byte[] keyArray;
            string key = "<CLAVE_CIFRADO>";

            //Vaciomos el buffer 
            System.Text.StringBuilder strCoded = new System.Text.StringBuilder("");
            strCoded.Length = 0;

            //Pasada md5 a la clave 
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            // MD5 returns 16 bytes, which TripleDES accepts as a two-part key, so the text key can
            // be any length.
            keyArray = md5Hasher.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            md5Hasher.Clear();

            //Array con el texto plano 
            byte[] encrypt = UTF8Encoding.UTF8.GetBytes(Text);

            //Cryptography class 
            TripleDESCryptoServiceProvider tripDes = new TripleDESCryptoServiceProvider();
            tripDes.Key = keyArray;
            tripDes.Mode = CipherMode.ECB;
            // PKCS7 pads the text to a multiple of 8 bytes: "Hello" (5 bytes) gets 3 padding bytes
            // and becomes 8 cipher bytes, while an 8-byte text gets a whole extra block and
            // becomes 16.
            tripDes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            //esencia del método: 
            ICryptoTransform cTransform = tripDes.CreateEncryptor();
            // The whole input is encrypted in one call; an empty Text still gives one 8-byte block
            // of padding.
            byte[] resultArray = cTransform.TransformFinalBlock(encrypt, 0, encrypt.Length);
            tripDes.Clear();

            //añadimos el resultado al buffer 
            strCoded.Append(System.Convert.ToBase64String(resultArray, 0, resultArray.Length));
            tripDes = null;
            md5Hasher = null;

            return strCoded.ToString();
        }


        public static string Decode(string CryptedText)
        {
            byte[] keyArray;
            string key = "<CLAVE_CIFRADO>";

            //Vaciomos el buffer 
            System.Text.StringBuilder strDecoded = new System.Text.StringBuilder("");
            strDecoded.Length = 0;

            //Pasada md5 a la clave 
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            keyArray = md5Hasher.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            md5Hasher.Clear();

            //Array con el texto cifrado 
            byte[] decrypt = System.Convert.FromBase64String(CryptedText);

            //Cryptography class 
            TripleDESCryptoServiceProvider tripDes = new TripleDESCryptoServiceProvider();
            tripDes.Key = keyArray;
            tripDes.Mode = CipherMode.ECB;
            tripDes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            //esencia del método: 
            ICryptoTransform cTransform = tripDes.CreateDecryptor();
            // The padding is checked and removed here, so a wrong key or damaged data usually
            // throws CryptographicException instead of returning text.
            byte[] resultArray = cTransform.TransformFinalBlock(decrypt, 0, decrypt.Length);
            tripDes.Clear();

            //añadimos el resultado al buffer 
            strDecoded.Append(UTF8Encoding.UTF8.GetString(resultArray));
            tripDes = null;
            md5Hasher = null;

            return strDecoded.ToString();
        }
    }
}
