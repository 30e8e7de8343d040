/*
 * Converts objects to and from XML strings with XmlSerializer, and reports any serialization
 * failure as an ArgumentException.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TellaVo
{
    public class Helper_Innapsis
    {

        /// <summary>
        /// Builds a serializer for the requested type and reads the whole string as one document,
        /// so the caller must cast the result.
        /// </summary>
        public static Object Deserializar(String xmlSerializado, Type objectType)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(objectType);
                using (StringReader reader = new StringReader(xmlSerializado))
                {
                    Object obj = serializer.Deserialize(reader);
                    return obj;
                }
            }
            catch (Exception ex)
            {
                // The new exception's message is the inner exception's full text, which is where
                // XmlSerializer puts the underlying parse or type error.
                throw new ArgumentException(ex.InnerException.ToString());
            }
        }

        public static String Serializar(Object obj)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xtw = null;
            try
            {
                // Uses the object's runtime type, so a derived object is written as itself rather
                // than as its declared base type.
                XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
                xtw = new XmlTextWriter(sw);
            
                xmlSerializer.Serialize(xtw, obj);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
            finally
            {
                sw.Close();
                if(xtw != null)
                {
                    xtw.Close();
                }
            }
            // Reading the text after Close still works, because a StringWriter keeps its buffer
            // once closed.
            return sw.ToString();
        }
    }
}
