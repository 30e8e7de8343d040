/*
 * Symmetric text encryption for the procedures. Both methods derive a 16-byte TripleDES key from
 * the MD5 hash of the same passphrase and use ECB with PKCS7 padding, so Decode reverses Encode
 * only while passphrase, mode and padding all match.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Microsoft.SqlServer.Server;
using System.Data;

namespace RenriTo
{
    public class IniCryptClass
    {
        
        private static readonly string temp=string.Empty;

        /// static crypting function
    
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static string Encode(string Text)
        {
            string synckey = "<CLAVE_CIFRADO>";
            StringBuilder Result = new StringBuilder("");
            Result.Length=0;
            MD5CryptoServiceProvider MD5Service= new MD5CryptoServiceProvider();
            byte[] SyncKeyAsByte = MD5Service.ComputeHash(Encoding.UTF8.GetBytes(synckey));
            MD5Service.Clear();
            byte[] ByteArrayToCrypt = Encoding.UTF8.GetBytes(Text);
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            DES.Key=SyncKeyAsByte;
            DES.Mode=CipherMode.ECB;
            DES.Padding=PaddingMode.PKCS7;
            ICryptoTransform DESEncrypt = DES.CreateEncryptor();
            byte[] Buffer = DESEncrypt.TransformFinalBlock(ByteArrayToCrypt,0,ByteArrayToCrypt.Length);
            DES.Clear();
            Result.Append(Convert.ToBase64String(Buffer,0,Buffer.Length));
            DES = null;
            MD5Service=null;
            return Result.ToString();
        }

        /// <summary>
        /// Base64 decoding throws FormatException on malformed input, and decryption throws
        /// CryptographicException when the padding check fails, as it does under a different key.
        /// </summary>
        public static string Decode(string CryptedText)
        {
            string synckey="<CLAVE_CIFRADO>";
            StringBuilder Result=new StringBuilder("");
            Result.Length=0;
            MD5CryptoServiceProvider MD5Service= new MD5CryptoServiceProvider();
            byte[] SyncKeyAsByte=MD5Service.ComputeHash(Encoding.UTF8.GetBytes(synckey));
            MD5Service.Clear();
            byte[] ByteArrayToDeCrypt=Convert.FromBase64String(CryptedText);
            TripleDESCryptoServiceProvider DES=new TripleDESCryptoServiceProvider();
            DES.Key=SyncKeyAsByte;
            DES.Mode=CipherMode.ECB;
            DES.Padding=PaddingMode.PKCS7;
            ICryptoTransform DESDecrypt=DES.CreateDecryptor();
            byte[] Buffer = DESDecrypt.TransformFinalBlock(ByteArrayToDeCrypt, 0, ByteArrayToDeCrypt.Length);
            DES.Clear();
            Result.Append(Encoding.UTF8.GetString(Buffer));
            DES=null;
            MD5Service=null;
            return Result.ToString();
        }
    }
}
