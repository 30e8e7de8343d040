// Ejemplo: hace la parte del programa VB6 (llama al puente por COM): General.ExportFromFileParamsToPDF del .frx con los
// parámetros nombre=valor dados, e imprime la ruta del PDF exportado.
// Uso: mono FRNetToVB6.Example.exe <archivo .frx> <archivo .pdf> [nombre=valor ...]
using System;
using System.IO;

namespace FRNetToVB6.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            string frx = Path.GetFullPath(args[0]), pdf = Path.GetFullPath(args[1]);
            object[] nombres = new object[args.Length - 2], valores = new object[args.Length - 2];
            for (int i = 2; i < args.Length; i++)
            {
                string[] par = args[i].Split(new[] { '=' }, 2);
                nombres[i - 2] = par[0];
                valores[i - 2] = par[1];
            }
            new General().ExportFromFileParamsToPDF(Path.GetFileNameWithoutExtension(frx), Path.GetFileName(frx), Path.GetDirectoryName(frx), false,
                nombres, valores, pdf);
            Console.WriteLine(pdf);
        }
    }
}
