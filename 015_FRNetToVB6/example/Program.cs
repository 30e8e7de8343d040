// Ejemplo: hace la parte del programa VB6 (llama al puente por COM): General.ExportFromFileParamsToPDF del .frx con los
// parámetros nombre=valor dados, e imprime la ruta del PDF exportado.
// Uso: mono FRNetToVB6.Example.exe <archivo .frx> <archivo .pdf> [nombre=valor ...]
using System;
using System.IO;
using System.Linq;

namespace FRNetToVB6.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            string frx = Path.GetFullPath(args[0]), pdf = Path.GetFullPath(args[1]);
            string[][] parametros = args.Skip(2).Select(a => a.Split(new[] { '=' }, 2)).ToArray();
            new General().ExportFromFileParamsToPDF(Path.GetFileNameWithoutExtension(frx), Path.GetFileName(frx), Path.GetDirectoryName(frx), false,
                parametros.Select(p => (object)p[0]).ToArray(), parametros.Select(p => (object)p[1]).ToArray(), pdf);
            Console.WriteLine(pdf);
        }
    }
}
