using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Net.Http.Headers;
using System.Xml.Serialization;

namespace TellaVo._Code.Afip_Argentina
{
    /// <summary>
    /// Static XmlSerializer helpers that work with any type.
    /// </summary>
    public class Helper_AfipArgentina
    {
        public static object Deserializar(string xmlSerializado, Type objectType)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(objectType);

                using (System.IO.StringReader sr = new System.IO.StringReader(xmlSerializado))
                {
                    object result = xmlSerializer.Deserialize(sr);
                    return result;
                }
            }
            catch (Exception e)
            {
                // XmlSerializer wraps parse errors in an InvalidOperationException. The inner
                // exception's full text is the part that names the cause.
                throw new ArgumentException((e.InnerException ?? e).ToString());
            }
        }
        /// <summary>
        /// Never throws. If serialization fails, or obj is null, the result may be empty or
        /// partial.
        /// </summary>
        public static string Serializar(object obj)
        {
            System.IO.StringWriter textWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlWriter = null;
            try
            {
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());


                // Wrap the TextWriter in an XmlTextWriter, 
                //             so that we can control what character set is used (just in case), 
                //             and also so that we can tell the Serializer to use Formatting (i.e. indentation and whitespace) 
                xmlWriter = new System.Xml.XmlTextWriter(textWriter);


                // Serialize our object to XML
                xmlSerializer.Serialize(xmlWriter, obj);

            }
            catch (Exception e)
            {
                
            }
            finally
            {
                textWriter.Close();
                if (xmlWriter != null)
                {

                    xmlWriter.Close();
                }
            }
            // A StringWriter keeps its text after Close.
            return textWriter.ToString();

        }
    }
}
