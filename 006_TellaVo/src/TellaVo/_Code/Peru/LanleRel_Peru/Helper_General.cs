/*
 * Pulls one text entry out of a zip by partial name, and flattens an XML document into delimited
 * text with one line per child of the root.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace TellaVo._Code.Peru.LanleRel_Peru
{
    public class Helper_General
    {

        /// <summary>
        /// Scans entries in archive order and returns the first whose file name, without directory,
        /// contains nombreArchivo as a case-sensitive substring; "R-20123.xml" matches "20123". An
        /// empty nombreArchivo matches the first entry, and no match returns an empty string.
        /// </summary>
        public static string UnZip(byte[] zipfile, string nombreArchivo)
        {
            string aux = string.Empty;
            using (var memoryStream = new MemoryStream(zipfile))
            {
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Read, true, Encoding.UTF8))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (entry.Name.ToString().Contains(nombreArchivo))
                        {
                            using (var stream = entry.Open())
                            using (var reader = new StreamReader(stream))
                            {
                                return reader.ReadToEnd();
                            }
                        }
                    }                    
                }
            }

            return aux;
        }

        /// <summary>
        /// Each child of the root becomes one line made of the InnerText of each of its children
        /// followed by separador, trailing separator included. For
        /// &lt;r&gt;&lt;a&gt;&lt;x&gt;1&lt;/x&gt;&lt;y&gt;2&lt;/y&gt;&lt;/a&gt;&lt;/r&gt; with "|",
        /// the result is "1|2|" plus a newline.
        /// </summary>
        public static string convertirXML_TXT(string strXML, string separador)
        {
            // remove comentario - <!– –>  
            string pattern = @"<!--.*?-->";
            string replacement = "";
            // '.' does not match newlines, so only single-line comments are removed. The lazy .*?
            // stops two comments on one line from swallowing the text between them.
            Regex rgx = new Regex(pattern);
            string result = rgx.Replace(strXML, replacement);


            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(result);
            StringBuilder sb = new StringBuilder();

            string seccion = "";

            foreach (XmlNode node in xDoc.DocumentElement.ChildNodes)
            {
                seccion = "";
                foreach (XmlNode childrenNode in node.ChildNodes)
                {
                    seccion = seccion + childrenNode.InnerText + separador;
                }

                sb.AppendLine(seccion);
            }

            // Convertir a formato UTF-8.
            string utf8 = convertir_to_utf8(Convert.ToString(sb));

            return utf8;
        }


        // Convertir en formato UTF-8, estandar para JSON.
        static string convertir_to_utf8(string myString)
        {
            // Get UTF8 bytes.
            Encoding utf8 = Encoding.UTF8;
            // Encoding to UTF-8 and decoding again returns the same text for well-formed strings;
            // only unpaired surrogates change, becoming U+FFFD.
            byte[] bytesUtf8 = utf8.GetBytes(myString);

            // Get UTF8 string.
            myString = utf8.GetString(bytesUtf8, 0, bytesUtf8.Length);

            return myString;
        }

    }
}
