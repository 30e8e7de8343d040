// Ejemplo: lo que hace quien usa LorbeNor. Crea la ruta remota, sube a ella un archivo local, comprueba que está y lo
// descarga a una ruta local (que no debe existir: si existe, descargar pregunta con un MessageBox); imprime cada resultado.
// Uso: mono LorbeNor.Example.exe <host> <puerto> <usuario> <clave> <ruta remota> <archivo local> <ruta local de descarga>
using System;
using System.IO;

namespace LorbeNor.Example
{
    class Program
    {
        // Una instancia por ruta remota: descargar toma la del archivo; las demás, la de la carpeta.
        static LorbeNor Ftp(string[] args, string ruta)
        {
            return new LorbeNor(args[0], int.Parse(args[1]), args[2], args[3], true, ruta);
        }

        static void Main(string[] args)
        {
            string nombre = Path.GetFileName(args[5]);
            Ftp(args, args[4]).crearDirectorios();
            Console.WriteLine("crearDirectorios: " + args[4]);
            Ftp(args, args[4]).cargarArchivoFtp(Path.GetDirectoryName(Path.GetFullPath(args[5])), nombre, false);
            Console.WriteLine("cargarArchivoFtp: " + nombre);
            Console.WriteLine("existeArchivoFtp: " + Ftp(args, args[4]).existeArchivoFtp(nombre));
            Ftp(args, args[4] + "/" + nombre).descargar(args[6]);
            Console.WriteLine("descargar: " + args[6] + " (" + new FileInfo(args[6]).Length + " bytes)");
        }
    }
}
