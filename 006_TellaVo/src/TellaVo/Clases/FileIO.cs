/*
 * Writes and reads whole text files by path; reads decode UTF-8.
 */
using System;
using System.IO;
using System.Security.Permissions;
using System.Text;

namespace TellaVo.Clases
{
    public class FileIO
    {
        public static void Escribir_archivo(String ruta, string nombre_archivo, string text)
        {
            FileIOPermission f2 = new FileIOPermission(FileIOPermissionAccess.AllAccess, ruta);
            // ruta and nombre_archivo are simply concatenated, so ruta must end with a separator;
            // Demand throws SecurityException when these rights are missing.
            f2.AddPathList(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, ruta + nombre_archivo);
            f2.Demand();

            if (!Directory.Exists(ruta))
            {
                Directory.CreateDirectory(ruta);
            }

            // An existing file is overwritten.
            File.WriteAllText(ruta + nombre_archivo, text);
        }

        public static string Leer_archivo(String ruta)
        {
            string text = File.ReadAllText(ruta, Encoding.UTF8);
            return text;
        }
    }
}
