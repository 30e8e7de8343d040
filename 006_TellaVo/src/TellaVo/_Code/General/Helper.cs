/*
 * Static helpers that hash text, pull values out of XML strings and strip characters that break
 * XML.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace TellaVo._Code.General
{
    public class Helper
    {
        /// <summary>
        /// Hashes the UTF-8 bytes of input and returns 64 lowercase hex characters, two per byte.
        /// </summary>
        public static string ComputeSha256Hash(string input)
        {
            using (SHA256 sha256Hash = SHA256.Create())
            {
                byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    sb.Append(bytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Matches the namespace plus local name at any depth and returns the value of the last
        /// match, or an empty string when nothing matches. The value joins all descendant text.
        /// </summary>
        public static string GetResponse(string ns_url, string nodo, string descripcion)
        {
            string respuesta = "";
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Parse(descripcion);

            System.Xml.Linq.XNamespace ns = ns_url;
            var elements = doc.Descendants(ns + nodo);

            foreach (var element in elements)
            {
                respuesta = element.Value;
            }

            return respuesta;
        }

        /// <summary>
        /// nodo is an XPath expression written with prefijo, for example prefijo "vf" with
        /// "//vf:Resultado". The prefix is bound only for this query. Returns the first match's
        /// text, or an empty string.
        /// </summary>
        public static string GetNode(string xml, string prefijo, string nameSpace, string nodo)
        {
            //<vf:Resultado></vf:Resultado>
            string respuesta = "";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
            manager.AddNamespace(prefijo, nameSpace);

            XmlNode xnode = doc.SelectSingleNode(nodo, manager);

            if (xnode != null)
            {
                respuesta = xnode.InnerText;
            }

            return respuesta;
        }

        /// <summary>
        /// Drops every control character, tabs and line breaks included. It then escapes ampersands
        /// that don't begin one of the five named XML entities: "a &amp; b &amp;lt;" becomes "a
        /// &amp;amp; b &amp;lt;", and "&amp;#38;" becomes "&amp;amp;#38;".
        /// </summary>
        public static string RemoveControlCharacters(string inString)
        {
            if (inString == null) return null;

            StringBuilder newString = new StringBuilder();

            for (int i = 0; i < inString.Length; i++)
            {
                char ch = inString[i];
                if (!char.IsControl(ch))
                {
                    newString.Append(ch);
                }
            }

            string result = System.Text.RegularExpressions.Regex.Replace(newString.ToString(), "&(?!(amp|apos|quot|lt|gt);)", "&amp;");

            return result;
        }
    }
}
