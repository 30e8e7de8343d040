/*
 * Builds an XML file name from a document type code, a tax identifier and a sequence number. FA,
 * ND and NC each map to one letter, and the sequence is written in hex. Also offers a Base64 SHA-1
 * digest of a UTF-8 string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using TellaVo.Clases;

namespace TellaVo._Code.Colombia.Nortetec
{
    public class Helper_NortetecColombia
    {
        private const string FA = "FA";
        private const string ND = "ND";
        private const string NC = "NC";

        /// <summary>
        /// SHA-1 yields 20 bytes, so the Base64 result is always 28 characters ending in one '='.
        /// </summary>
        public static string GetSHA1String(string phrase)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] hashed = sha1.ComputeHash(Encoding.UTF8.GetBytes(phrase));
            return Convert.ToBase64String(hashed);
        }

        /// <summary>
        /// Example: type "fa", nit "900123456" and sequence "255" give "face_f" + "0900123456" +
        /// "00000000ff" + ".xml". A type other than FA, ND or NC is kept as given, and PadLeft
        /// never shortens values longer than 10 characters.
        /// </summary>
        public static string NombreArchivo(string tipoDocumento, string nit, string consecutivo)
        {
            switch (tipoDocumento.ToUpper())
            {
                //factura de venta nacional
                case FA:
                    tipoDocumento = "f";
                    break;
                case ND:
                    tipoDocumento = "d";
                    break;
                case NC:
                    tipoDocumento = "c";
                    break;
            }
            try
            {
                string nitNumero = nit.PadLeft(10, '0');
                string consecutivoNumero = ToHex(consecutivo).PadLeft(10, '0');

                string nombreArchivo = "face_" + tipoDocumento + nitNumero + consecutivoNumero + ".xml";

                return nombreArchivo;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        private static string ToHex(string number)
        {
            string hex = "";
            string input = number;
            // The sequence must parse as an unsigned 64-bit decimal. PadLeft(1) turns an empty
            // string into "0", and any non-numeric text throws, which NombreArchivo rethrows as
            // ArgumentException.
            hex += string.Format("{0:x}", Convert.ToUInt64(input.PadLeft(1, '0')));
            return hex;
        }
    }
}
