// Ejemplo: hace la parte del host (SQL Server llama al procedimiento CLR): llama General.ExecFacturacionElectronicaCLR contra
// el servicio de facturación en marcha e imprime lo que vuelve: el código (OK o FAIL) y, en la línea siguiente, el mensaje.
// Uso: mono RenriTo.Example.exe <url del .asmx> <facturador> <proceso> <xml_peticion> <xml_parametros_adicionales> [claveContingencia]
using System;

namespace RenriTo.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            string sCode, sMessage;
            General.ExecFacturacionElectronicaCLR(args[1], args[2], args[3], args[0], args[4], args.Length > 5 ? args[5] : "", out sCode, out sMessage);
            Console.WriteLine(sCode);
            Console.WriteLine(sMessage);
        }
    }
}
