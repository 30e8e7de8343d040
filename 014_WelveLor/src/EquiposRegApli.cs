/*
 * Holds seven string fields that describe a client computer and three reference values, with a
 * factory that sets every field to an empty string.
 */
namespace WelveLor
{
    public struct EquiposRegApli
    {
        public string IdCliente;
        public string ComputerName;
        public string IpAddress;
        public string MacAddress;
        public string Referencia1;
        public string Referencia2;
        public string Referencia3;

        public static EquiposRegApli CreateInstance()
        {
            // default leaves each string field null, so every field is assigned below to keep none
            // of them null.
            EquiposRegApli result = default(EquiposRegApli);

            result.IdCliente = string.Empty;
            result.ComputerName = string.Empty;
            result.IpAddress = string.Empty;
            result.MacAddress = string.Empty;
            result.Referencia1 = string.Empty;
            result.Referencia2 = string.Empty;
            result.Referencia3 = string.Empty;

            return result;
        }
    }
}
