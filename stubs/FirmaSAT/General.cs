// Stand-in for FirmaSAT.General of the commercial FirmaSAT library: error texts and version, for the calls of 005_DorvaRen.
using System;

namespace FirmaSAT
{
    public enum SignOptions
    {
        Default = 0
    }

    public static class General
    {
        internal static string UltimoError = "";

        public static string Version()
        {
            return typeof(General).Assembly.GetName().Version.ToString();
        }

        public static string LastError()
        {
            return UltimoError;
        }

        public static string ErrorLookup(int codigo)
        {
            switch (codigo)
            {
                case Sat.ErrorLlave: return "No se puede abrir la llave privada (archivo o contraseña incorrectos)";
                case Sat.ErrorCertificado: return "No se puede leer el certificado";
                case Sat.ErrorPareja: return "La llave privada no corresponde al certificado";
                case Sat.ErrorXml: return "No se puede leer o escribir el XML";
                default: return "Error " + codigo;
            }
        }
    }
}
