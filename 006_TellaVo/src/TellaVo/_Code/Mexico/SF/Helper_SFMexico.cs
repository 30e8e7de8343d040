/*
 * Converts between objects and XML strings with XmlSerializer and rethrows failures as
 * ArgumentException.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization; 

namespace TellaVo._Code.Mexico.SF
{
    public class Helper_SFMexico
    {
        public static object Deserializar(string xmlSerializado, Type objectType)
        {
            try
            {
                // objectType must match the root element of the text; callers cast the returned
                // object to that type.
                XmlSerializer serializer = new XmlSerializer(objectType);
                using (StringReader reader = new StringReader(xmlSerializado))
                {
                    object objetoDeserializado = serializer.Deserialize(reader);
                    return objetoDeserializado;
                }

            }
            catch (Exception ex)
            {
                // XmlSerializer reports deserialization errors as an InvalidOperationException
                // that holds the underlying cause, so the inner exception's text is what gets
                // passed on.
                throw new ArgumentException(ex.InnerException.ToString());
            }
        }

        public static string Serializar(object obj)
        {
            StringWriter stringwriter = new StringWriter();
            XmlTextWriter xlmTxtWriter = null;

            try
            {
                // Uses the runtime type, so a derived object is written with its own members; a
                // null obj throws here and is rethrown below.
                XmlSerializer xmlserializer = new XmlSerializer(obj.GetType());

                xlmTxtWriter = new XmlTextWriter(stringwriter);
                xmlserializer.Serialize(xlmTxtWriter, obj);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
            finally
            {
                // Closing a StringWriter keeps its buffer readable, so the ToString after the
                // finally block still returns the written XML.
                stringwriter.Close();
                if (xlmTxtWriter != null)
                    xlmTxtWriter.Close();
            }
            return stringwriter.ToString();
        } 
    }
}
