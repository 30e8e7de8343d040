/*
 * Converts between objects and XML text with XmlSerializer: Deserializar builds an object of a
 * given type from an XML string, and Serializar writes an object to a string. Both turn any
 * serializer failure into an ArgumentException; Deserializar carries the inner exception's text
 * and Serializar the failure's own message.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TellaVo
{
    public class Helper_FactureColombia_Version2
    {
        public static object Deserializar(string xmlSerializado, Type objectType)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(objectType);
                object o;

                using (StringReader reader = new StringReader(xmlSerializado))
                {
                    o = ser.Deserialize(reader);
                    return o;
                }
            }
            catch (Exception exc)
            {
                throw new ArgumentException(exc.InnerException.ToString());
            }
        }

        public static string Serializar(object obj)
        {
            var stringwriter = new StringWriter();
            XmlTextWriter xmlWriter = null;
            try
            {
                // The serializer is built from obj.GetType(), so a derived object is written as
                // its own type; a null obj fails here and surfaces as ArgumentException.
                var serializer = new XmlSerializer(obj.GetType());
                xmlWriter = new XmlTextWriter(stringwriter);
                serializer.Serialize(xmlWriter, obj);
            }
            catch (Exception exc)
            {
                throw new ArgumentException(exc.Message);
            }
            finally
            {
                stringwriter.Close();
                if (xmlWriter != null)
                    xmlWriter.Close();
            }

            return stringwriter.ToString();
        }

    }
}
