/*
 * Saves and loads the clsCodigosErrores list as XML on disk through XmlSerializer and FileIO.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace TellaVo.Clases
{
    public class Serializar
    {
        public static void serializar(clsCodigosErrores  obj, string ruta, string nombre_archivo)
        {
            try
            {
                // A StringWriter makes the XML declaration say utf-16, while FileIO stores the
                // text as UTF-8; Deserializar reads it back through a string, where that
                // declaration is ignored, so the pair round-trips.
                var writer = new StringWriter();
                var serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(writer, obj);
                string xml = writer.ToString();
                writer.Close();
                FileIO.Escribir_archivo(ruta, nombre_archivo, xml);
            }
            catch (System.Exception ex)
            {
                throw new System.ArgumentException(ex.Message);
            }
        }


        public static clsCodigosErrores Deserializar(string ruta, string nombre_archivo)
        {
            try
            {
                // The folder is created when absent, so a first run fails only on the missing
                // file; ReadAllText then throws FileNotFoundException, rethrown as
                // ArgumentException.
                if (!Directory.Exists(ruta))
                {
					Directory.CreateDirectory(ruta);
                }

                string xml = FileIO.Leer_archivo(ruta + nombre_archivo);
                var ser = new XmlSerializer(typeof(clsCodigosErrores));
                using (var stringReader = new StringReader(xml))
                {
                    var obj = ser.Deserialize(stringReader);
                    return (clsCodigosErrores)obj;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.ArgumentException(ex.Message);
            }
        }
    }
}
