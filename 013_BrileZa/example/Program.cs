// Ejemplo: encola un correo con NotifyEmail.ZenrilinFW_EmailNotify en la base de la cadena de conexión e imprime su id;
// luego hace la parte del host (SQL Server llama a las funciones CLR): FN_EncryptBase64, FN_DecryptBase64 y FN_MD5 del texto.
// Uso: mono BrileZa.Example.exe <cadena de conexión> <correo> <texto>
using System;

namespace BrileZa.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            NotifyEmail notify = new NotifyEmail { ConnectionString = args[0] };
            Console.WriteLine("id_email: " + notify.ZenrilinFW_EmailNotify("Ejemplo", args[1], null, null, "FACTURA", "CLIENTE", 0, null, null, 1, 1, 0));
            string base64 = ZenrilinCriptographic.FN_EncryptBase64(args[2]);
            Console.WriteLine("FN_EncryptBase64: " + base64);
            Console.WriteLine("FN_DecryptBase64: " + ZenrilinCriptographic.FN_DecryptBase64(base64));
            Console.WriteLine("FN_MD5: " + ZenrilinCriptographic.FN_MD5(args[2]));
        }
    }
}
