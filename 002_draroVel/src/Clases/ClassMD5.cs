using System;
using System.Security.Cryptography;
using System.Text;

namespace draroVel.Clases
{
    /// <summary>
    /// Builds and checks MD5 fingerprints of text as hex. getMd5 and verifyMd5 must use the same
    /// encoding, or equal text gives different hashes.
    /// </summary>
    public class ClassMD5
    {
        public string getMd5(string input) {
            //Creamos un objeto que nos servira para generar la huella
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            //Genera los bytes a partir de texto
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(input);
            //Se calcula el HASH o huella dumerica del texto
            byte[] hash = md5.ComputeHash(inputBytes);
            //Recogemos la huella pero en formato de texto
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" keeps leading zeros, so the 16 hash bytes always give 32 lowercase
                // characters, e.g. 0x0a becomes "0a".
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public bool verifyMd5(string input, string hash) {
            //Hacemos el hash del texto con el que vamos a comparar
            string hashOfInput = getMd5(input);
            // Creamos el comparador de cadenas
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            // Case is ignored, so a stored uppercase hash still matches. A null hash never
            // matches.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            return false;

        }

    }
}
