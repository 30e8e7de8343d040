// Ejemplo: lo que hace un ERP con el conector. Valida las credenciales y envia un TXT (factura 01 o boleta 03).
// Uso: mono ConectorBase21.Example.exe <ruc> <usuario> <clave> <archivo RUC-TT-SERIE.txt>
// La URL del servicio se lee de App.config (appSetting "ConectorBase21.PeruService").
using System;

namespace ConectorBase21.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            Facturacion facturacion = new Facturacion();
            facturacion.Credenciales(args[0], args[1], args[2]);
            Console.WriteLine(facturacion.FacturaBoleta(args[3]));
            Console.WriteLine(facturacion.FoliosRestantes());
        }
    }
}
