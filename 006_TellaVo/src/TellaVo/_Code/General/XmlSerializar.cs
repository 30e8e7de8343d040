/*
 * Generic XmlSerializer wrappers that convert between a reference type and its XML text.
 */
using System.IO;
using System.Xml.Serialization;

namespace TellaVo._Code.General
{
    public class XmlSerializar
    {
        public static T Deserializer<T>(string xml)
          where T : class
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            using (TextReader reader = new StringReader(xml))
            {
                return ser.Deserialize(reader) as T;
            }
        }

        /// <summary>
        /// Serializes as T rather than the runtime type. Writing through a StringWriter makes the
        /// XML declaration state encoding utf-16.
        /// </summary>
        public static string Serializer<T>(T input)
          where T : class
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            using (StringWriter writer = new StringWriter())
            {
                ser.Serialize(writer, input);
                return writer.ToString();
            }
        }
    }
}
