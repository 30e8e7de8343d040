/*
 * Converts objects to and from XML text, reads, writes, checks and moves text files given as a
 * directory plus a file name, and scrapes a Google Translate page for translated text. Every
 * method except TranslateText rethrows failures as ArgumentException carrying only a message, so
 * callers lose the original exception type. Mover_archivo is built from Leer_archivo and
 * Escribir_archivo, so it inherits their encoding and directory-creation behaviour.
 */
using System;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace TellaVo._Code.Estandar_UBL
{
    public class Helper_EstandarUbl
    {
        /// <summary>
        /// The caller casts the returned object to objectType. XmlSerializer usually reports the
        /// actual parse error as an inner exception, so when one exists its full ToString, stack
        /// trace included, becomes the message.
        /// </summary>
        public static object Deserializar(string xmlSerializado, Type objectType)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(objectType);

                using (StringReader reader = new StringReader(xmlSerializado))
                {
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.InnerException != null ? e.InnerException.ToString() : e.Message);
            }
        }

        public static string Serializar(object obj)
        {
            // The StringWriter is created outside the try so finally can close it. Its text is
            // still readable after Close, because the underlying buffer survives closing.
            StringWriter sw = new StringWriter();
            XmlTextWriter tw = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(obj.GetType());

                tw = new XmlTextWriter(sw);
                serializer.Serialize(tw, obj);
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.InnerException != null ? e.InnerException.ToString() : e.Message);
            }
            finally
            {
                sw.Close();
                if (tw != null)
                {
                    tw.Close();
                }
            }

            return sw.ToString();
        }

        /// <summary>
        /// Creates the directory first, then writes with Encoding.Default (the system ANSI code
        /// page on .NET Framework). A file of the same name is overwritten.
        /// </summary>
        public static void Escribir_archivo(string ruta, string nombre_archivo, string texto)
        {
            try
            {
                FileIOPermission f = new FileIOPermission(FileIOPermissionAccess.AllAccess, ruta);
                f.AddPathList(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, ruta + nombre_archivo);
                f.Demand();

                if (!Directory.Exists(ruta))
                    Directory.CreateDirectory(ruta);

                if (File.Exists(ruta))
                    File.Delete(ruta);

                ruta = Path.Combine(ruta, nombre_archivo);

                File.WriteAllText(ruta, texto, System.Text.Encoding.Default);
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// Follows the same steps as Escribir_archivo, but UTF8Encoding(false) writes UTF-8 with no
        /// byte order mark.
        /// </summary>
        public static void Escribir_archivoUTF(string ruta, string nombre_archivo, string texto)
        {
            try
            {
                FileIOPermission f = new FileIOPermission(FileIOPermissionAccess.AllAccess, ruta);
                f.AddPathList(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, ruta + nombre_archivo);
                f.Demand();

                if (!Directory.Exists(ruta))
                    Directory.CreateDirectory(ruta);

                if (File.Exists(ruta))
                    File.Delete(ruta);

                UTF8Encoding utf8Encoding = new UTF8Encoding(false);

                ruta = Path.Combine(ruta, nombre_archivo);
                File.WriteAllText(ruta, texto, utf8Encoding);
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// archivo is a full path. ReadAllText still honours a byte order mark when present, so
        /// Encoding.Default only decides files that have none.
        /// </summary>
        public static string GetArchivo(string archivo)
        {
            try
            {
                string texto = File.ReadAllText(archivo, System.Text.Encoding.Default);

                return texto;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// A missing folder is created before reading, so the caller gets a wrapped file-not-found
        /// error and an empty folder is left behind.
        /// </summary>
        public static string Leer_archivo(string ruta, string nombre_archivo)
        {
            try
            {
                if (!Directory.Exists(ruta))
                    Directory.CreateDirectory(ruta);

                ruta = Path.Combine(ruta, nombre_archivo);

                string texto = File.ReadAllText(ruta, System.Text.Encoding.Default);
                return texto;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        public static bool Exists_archivo(string ruta, string nombre_archivo)
        {
            try
            {
                if (!Directory.Exists(ruta))
                    Directory.CreateDirectory(ruta);

                // Plain concatenation, so ruta needs a trailing separator: "C:\in" plus "a.xml"
                // checks "C:\ina.xml".
                ruta = ruta + nombre_archivo;
                if (!File.Exists(ruta)) { return false; }

                return true;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// Copies the file as text re-encoded in Encoding.Default, not byte for byte, then deletes
        /// the source. The delete only happens when the source exists and its full path differs
        /// from the destination's, ignoring case, so moving a file onto itself keeps it. rutaborrar
        /// is concatenated, so ruta_origen needs a trailing separator.
        /// </summary>
        public static void Mover_archivo(string nombre_archivo, string ruta_origen, string ruta_destino)
        {
            try
            {
                string archivo = Leer_archivo(ruta_origen, nombre_archivo);
                string rutaborrar = ruta_origen + nombre_archivo;

                Escribir_archivo(ruta_destino, nombre_archivo, archivo);

                if (File.Exists(rutaborrar) && !string.Equals(Path.GetFullPath(rutaborrar), Path.GetFullPath(Path.Combine(ruta_destino, nombre_archivo)), StringComparison.OrdinalIgnoreCase))
                    File.Delete(rutaborrar);
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// Returns the text after the first span with a title, up to the next closing span. For
        /// example, &lt;span title="x"&gt;hola&lt;/span&gt; gives "hola". languagePair goes into
        /// the URL unescaped. If the closing span is missing, Substring throws
        /// ArgumentOutOfRangeException; that error, like network errors, is not wrapped.
        /// </summary>
        public static string TranslateText(string input, string languagePair)
        {
            string url = string.Format("http://www.google.com/translate_t?hl=en&ie=UTF8&text={0}&langpair={1}", Uri.EscapeDataString(input), languagePair);
            System.Net.WebClient webClient = new System.Net.WebClient() { Encoding = System.Text.Encoding.UTF8 };
            string result = webClient.DownloadString(url);

            result = result.Substring(result.IndexOf("<span title=\"") + "<span title=\"".Length);
            result = result.Substring(result.IndexOf(">") + 1);
            result = result.Substring(0, result.IndexOf("</span>"));
            return result.Trim();
        }
    }
}
