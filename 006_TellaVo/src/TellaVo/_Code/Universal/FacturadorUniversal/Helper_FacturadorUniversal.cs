/*
 * Static helpers for XML serialization to and from strings, for reading, writing, checking and
 * moving files in a folder, and for scraping a web translation page. Methods that take a folder
 * and a file name route through CombinarEnCarpeta, which refuses names that resolve outside that
 * folder. Most methods rethrow any failure as ArgumentException carrying only the original
 * message. Readers and writers come as a system-default-code-page pair and a UTF-8 pair, so a file
 * must be read with the encoding it was written in.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Remoting;
using System.Security.Permissions;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using TellaVo.Clases;

namespace TellaVo._Code.Universal.FacturadorUniversal
{
    public class Helper_FacturadorUniversal
    {

        /// <summary>
        /// Returns the result as object, so callers cast it to objectType. On failure, the full
        /// text of the inner exception becomes the ArgumentException message.
        /// </summary>
        public static object Deserializar(string xmlSerializado, Type objectType)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(objectType);

                using (StringReader reader = new StringReader(xmlSerializado))
                {
                    object result = serializer.Deserialize(reader);
                    return result;
                }
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.InnerException.ToString());
            }

        }

        /// <summary>
        /// Serializes through an XmlTextWriter into an in-memory StringWriter. Both are closed in
        /// finally, and the text is read afterwards, which a closed StringWriter still allows.
        /// </summary>
        public static string Serializar(object obj)
        {
            var output = new StringWriter();
            XmlTextWriter x = null;
            try
            {

                var xmlSerializer = new XmlSerializer(obj.GetType());
                x = new XmlTextWriter(output);

                xmlSerializer.Serialize(x, obj);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
            finally
            {
                output.Close();
                if (x != null)
                {
                    x.Close();
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// Writes texto in the system default code page, creating the folder first.
        /// File.WriteAllText replaces any existing file of the same name. The permission demand
        /// covers the folder and the target file.
        /// </summary>
        public static void Escribir_archivo(string ruta, string nombre_archivo, string texto)
        {
            try
            {
                var filePermission = new FileIOPermission(FileIOPermissionAccess.AllAccess, ruta);
                filePermission.AddPathList(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, ruta + nombre_archivo);

                filePermission.Demand();
                if (!Directory.Exists(ruta))
                {
                    Directory.CreateDirectory(ruta);
                }
                if (File.Exists(ruta))
                {
                    File.Delete(ruta);
                }

                // CombinarEnCarpeta throws before anything is written if the name would land
                // outside the folder.
                ruta = CombinarEnCarpeta(ruta, nombre_archivo);
                File.WriteAllText(ruta, texto, Encoding.Default);

            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        public static void Escribir_archivoUTF(string ruta, string nombre_archivo, string texto)
        {
            try
            {
                var filePermission = new FileIOPermission(FileIOPermissionAccess.AllAccess, ruta);
                filePermission.AddPathList(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, ruta + nombre_archivo);

                filePermission.Demand();
                if (!Directory.Exists(ruta))
                {
                    Directory.CreateDirectory(ruta);
                }
                if (File.Exists(ruta))
                {
                    File.Delete(ruta);
                }


                // Passing false suppresses the byte order mark; otherwise this behaves like
                // Escribir_archivo.
                UTF8Encoding ucifr8 = new UTF8Encoding(false);

                ruta = CombinarEnCarpeta(ruta, nombre_archivo);
                File.WriteAllText(ruta, texto, ucifr8);

            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Reads a full path directly in the default code page, without the folder check that the
        /// other readers apply.
        /// </summary>
        public static string GetArchivo(string archivo)
        {
            try
            {
                //Obtener el archivo en la ruta conocida
                string txtInfo = File.ReadAllText(archivo, System.Text.Encoding.Default);

                //Retornar el archivo leído
                return txtInfo;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Creates the folder even though it only reads, so a missing folder ends as a missing-file
        /// error rather than a missing-directory error.
        /// </summary>
        public static string Leer_archivo(string ruta, string nombre_archivo)
        {
            try
            {
                if (!Directory.Exists(ruta)) { Directory.CreateDirectory(ruta); }
                ruta = CombinarEnCarpeta(ruta, nombre_archivo);
                string txtInfo = File.ReadAllText(ruta, System.Text.Encoding.Default);
                return txtInfo;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        public static string Leer_archivoUTF(string ruta, string nombre_archivo)
        {
            try
            {
                if (!Directory.Exists(ruta)) { Directory.CreateDirectory(ruta); }
                ruta = CombinarEnCarpeta(ruta, nombre_archivo);
                string txtInfo = File.ReadAllText(ruta, System.Text.Encoding.UTF8);
                return txtInfo;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Also creates the folder as a side effect. It returns false for a missing file, but an
        /// invalid name throws.
        /// </summary>
        public static bool Exists_archivo(string ruta, string nombre_archivo)
        {
            try
            {
                if (!Directory.Exists(ruta)) { Directory.CreateDirectory(ruta); }
                ruta = CombinarEnCarpeta(ruta, nombre_archivo);
                if (!File.Exists(ruta))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Moves by copying: the content is read in the default code page, rewritten in the same
        /// encoding at the destination, and only then is the source removed.
        /// </summary>
        public static void Mover_archivo(string nombre_archivo, string ruta_origen, string ruta_destino)
        {
            try
            {
                string xml_peticion = Leer_archivo(ruta_origen, nombre_archivo);
                string file_origen = CombinarEnCarpeta(ruta_origen, nombre_archivo);
                Escribir_archivo(ruta_destino, nombre_archivo, xml_peticion);
                string file_destino = CombinarEnCarpeta(ruta_destino, nombre_archivo);
                // The source is deleted only when it resolves to a different full path, compared
                // case-insensitively, so a move into the same folder keeps the file just written.
                if (File.Exists(file_origen) && !string.Equals(Path.GetFullPath(file_origen), Path.GetFullPath(file_destino), StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(file_origen);
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the name against the folder and requires the result to stay inside it. Example:
        /// folder c:\data\ and name ..\x.xml resolve to c:\x.xml, which lacks the c:\data\ prefix
        /// and throws. A rooted name also fails, because Path.Combine then returns the name alone.
        /// </summary>
        private static string CombinarEnCarpeta(string ruta, string nombre_archivo)
        {
            string carpeta = Path.GetFullPath(string.IsNullOrEmpty(ruta) ? "." : ruta);
            string archivo = Path.GetFullPath(Path.Combine(carpeta, nombre_archivo));
            // The trailing separator stops a sibling such as c:\data2 from passing as inside
            // c:\data.
            string prefijo = carpeta.EndsWith(Path.DirectorySeparatorChar.ToString()) ? carpeta : carpeta + Path.DirectorySeparatorChar;
            if (!archivo.StartsWith(prefijo, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("El nombre de archivo no es valido: " + nombre_archivo);
            }
            // Returns the unresolved combination, so a relative ruta stays relative to the current
            // directory.
            return Path.Combine(ruta, nombre_archivo);
        }

        /// <summary>
        /// Fetches the translation page with the text URL-escaped. The result is cut from the
        /// markup: after the first span title attribute, past its closing '&gt;', up to the next
        /// '&lt;/span&gt;'. This depends on that page's layout.
        /// </summary>
        public static string TranslateText(string input, string languagePair)
        {


            string url = String.Format("http://www.google.com/translate_t?hl=en&ie=UTF8&text={0}&langpair={1}", Uri.EscapeDataString(input), languagePair);
            WebClient webClient = new WebClient();
            webClient.Encoding = Encoding.UTF8;
            string result = webClient.DownloadString(url);
            result = result.Substring(result.IndexOf("<span title=\"") + "<span title=\"".Length);
            result = result.Substring(result.IndexOf(">") + 1);
            result = result.Substring(0, result.IndexOf("</span>"));
            return result.Trim();
        }
    }
}
