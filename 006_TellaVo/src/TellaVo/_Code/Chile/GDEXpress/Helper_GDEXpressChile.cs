/*
 * Static helpers that serialize and deserialize any type with XmlSerializer, convert text to and
 * from UTF-8 Base64, and fill {name} placeholders in a URL from element values in an XML string.
 * The methods keep no state. Deserializar, Serializar and urlExpRegular rethrow failures as
 * ArgumentException.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace TellaVo._Code.Chile.GDEXpress
{
    public class Helper_GDExpressChile
    {
        /// <summary>
        /// Deserializa un XML en el objeto de respectivo
        /// </summary>
        public static object Deserializar(string xmlSerializado, Type objectType)
        {
            try
            {                
                XmlSerializer xmlSerializer = new XmlSerializer(objectType);

                using (StringReader textReader = new StringReader(xmlSerializado))
                {
                    var result = xmlSerializer.Deserialize(textReader);
                    return result;
                }
            }
            catch (Exception ex)
            {
                // XmlSerializer wraps parse errors in an InvalidOperationException whose inner
                // exception holds the detail, so that detail is what the caller receives.
                throw new ArgumentException(ex.InnerException.ToString());
            }
        }

        /// <summary>
        /// Serializa un objeto recibido como parámetro y devuelve un string.
        /// </summary>
        /// <param name="obj">Objeto a Serializar.</param>
        /// <returns>El string del objeto serializado.</returns>
        public static string Serializar(object obj)
        {
            // Because the output goes to a StringWriter, XmlSerializer writes a utf-16
            // declaration. The text is read after both writers are closed, which a StringWriter
            // still allows.
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlTW = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                xmlTW = new XmlTextWriter(sw);
                serializer.Serialize(xmlTW, obj);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
            finally
            {
                sw.Close();
                if (xmlTW != null)
                    xmlTW.Close();
            }
            return sw.ToString();
        }

        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Replaces each {name} in Url with the text of the first &lt;name&gt;...&lt;/name&gt;
        /// element in xml. The pattern and xml are both upper-cased before matching, so the tag is
        /// found in any case but the inserted value is upper-case too. For example, Url
        /// "doc/{Folio}" with xml "&lt;folio&gt;12a&lt;/folio&gt;" gives "doc/12A". If no element
        /// matches, Groups[1].Value is empty and the placeholder is simply removed.
        /// </summary>
        public static string urlExpRegular(string Url, string xml)
        {
            try
            {
                string pattern = "{(.*?)}";
                string replace;
                string getValue;
                string variable;
                MatchCollection matches = Regex.Matches(Url, pattern);

                foreach (Group match in matches)
                {
                    variable = match.ToString().Replace("{", "").Replace("}", "");
                    replace = "{" + variable + "}";
                    pattern = string.Format("<{0}>(.*?)</{0}>", variable);
                    getValue = Regex.Match(xml.ToUpper(), pattern.ToUpper()).Groups[1].Value;
                    Url = Url.Replace(replace, getValue);
                }

                return Url;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
    }
}
