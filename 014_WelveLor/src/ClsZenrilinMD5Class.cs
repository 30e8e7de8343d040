using System;
using System.Text;
using System.Security.Cryptography;

namespace WelveLor
{
    public class ClsZenrilinMd5Class
    {
        public ClsZenrilinMd5Class()
        {
        }

        //<summary>
        //'GENERAR HASH PARA ENVIO
        //    'OVERLOAD #1
        //    '</summary>
        public string HashParam(string Pcajero)
        {
            // Each overload fills the missing trailing fields with empty strings, which add
            // nothing to the concatenation, so HashParam("a") and HashParam("a", "") give the same
            // hash.
            return HashParam(Pcajero, string.Empty);
        }

        //<summary>
        //OVERLOAD #2
        //</summary>
        public string HashParam(string Pcajero, string PBaseDevolucion)
        {
            return HashParam(Pcajero, PBaseDevolucion, string.Empty);
        }

        //<summary>
        //OVERLOAD #3
        //</summary>
        public string HashParam(string Pcajero, string PBaseDevolucion, string PMonto)
        {
            return HashParam(Pcajero, PBaseDevolucion, PMonto, string.Empty);
        }

        //<summary>
        //OVERLOAD #4
        //</summary>
        public string HashParam(string Pcajero, string PBaseDevolucion, string PMonto, string PTiquete)
        {
            return HashParam(Pcajero, PBaseDevolucion, PMonto, PTiquete, string.Empty);
        }

        //<summary>
        //OVERLOAD #5
        //</summary>
        public string HashParam(string Pcajero, string PBaseDevolucion, string PMonto, string PTiquete, string PIva)
        {
            return HashParam(Pcajero, PBaseDevolucion, PMonto, PTiquete, PIva, string.Empty);
        }

        //<summary>
        //OVERLOAD #6
        //</summary>
        public string HashParam(string Pcajero, string PBaseDevolucion, string PMonto, string PTiquete, string PIva, string PFactura)
        {
            // With no type given, type 1 is used.
            return HashParam(Pcajero, PBaseDevolucion, PMonto, PTiquete, PIva, PFactura, 1);
        }

        //<summary>
        //OVERLOAD #7
        //</summary>
        public string HashParam(string Pcajero, string PBaseDevolucion, string PMonto, string PTiquete, string PIva, string PFactura, int PTipoif)
        {
            string result = string.Empty;

            // The fields are joined with no separator, so the order matters and moving text
            // between adjacent fields leaves the hash unchanged. String.Concat treats null entries
            // as empty.
            string[] Datos = {Pcajero,PBaseDevolucion,
						              PMonto, PTiquete, PIva, 
						              PFactura};

            result = toMd5(string.Concat(Datos), PTipoif);

            return result;
        }

        //<summary>
        //'Encripta la cadena
        //</summary>
        protected string toMd5(string Str, int TipoIF)
        {
            string result = string.Empty;

            string md5 = string.Empty;
            // Only types 1 and 2 are accepted; any other value throws. Each type wraps the text in
            // different markers, so the same fields hash differently per type.
            switch (TipoIF)
            {
                case 1:
                    Str = "%%%%%" + Str + "&&&&&";

                    md5 = getMd5(Str);

                    // The result is 32 uppercase hex characters.
                    result = md5.ToUpper();
                    break;

                case 2:
                    Str = "#####" + Str + "*****";

                    md5 = getMd5(Str);

                    result = md5.ToUpper();
                    break;

                default:
                    throw new System.ArgumentException("Tipo de IF No Valido");
            }

            return result;
        }

        //<summary>
        //'Encripta la cadena
        //</summary>
        protected string getMd5(string input)
        {
            // Create a new instance of the MD5 object.  
            MD5 md5Hasher = MD5.Create();
            System.Text.StringBuilder sBuilder = new StringBuilder();

            // Convert the input string to a byte array and compute the hash.  
            byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

            // Loop through each byte of the hashed data and format each one as a hexadecimal string.  
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.  
            return sBuilder.ToString();
        }

        //<summary>
        //'Verify a hash against a string.
        //</summary>
        protected bool verifyMd5(string input, string hash)
        {
            // Hash the input.  
            string hashOfInput = getMd5(input);

            // Create a StringComparer an compare the hashes.  
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // The comparison ignores case, so uppercase output from toMd5 still matches. The
            // method returns true on a match.
            bool res = !(0 == comparer.Compare(hashOfInput, hash));

            return !res;
        }
    }
}
