/*
 * Checks an XML string against an XSD file and returns the error text, or an empty string when the
 * XML is valid or the XSD file does not exist. Most overloads find the XSD under the web
 * application's XSDs folder from a biller name and a process name, sometimes inside a subfolder
 * named after the electronic biller, so they need HttpContext.Current. One overload takes the XSD
 * path directly. Before parsing, the XML goes through SetCaracteresEspeciales to escape a bare
 * ampersand inside element text. Most overloads collect errors through a callback, while the
 * namespace overload loads the XML through an XmlReader, adds the signature schema, and catches
 * the first validation exception.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;

namespace TellaVo
{
    public class XsdValidation
    {
        /// <summary>
        /// The greedy groups run from the first '&gt;' to the last '&lt;' on a line, so each line
        /// gets at most one replacement: the last '&amp;' before that '&lt;'. For example,
        /// "&lt;a&gt;x&amp;y&lt;/a&gt;" becomes "&lt;a&gt;x&amp;amp;y&lt;/a&gt;".
        /// </summary>
        private static string SetCaracteresEspeciales(string xml)
        {
            string temp = string.Empty;
            System.Text.RegularExpressions.Regex rgx =
                  new System.Text.RegularExpressions.Regex(">(?<prefix>.*)&(?<sufix>.*)<");

            temp = rgx.Replace(xml, ">${prefix}&amp;${sufix}<");
            return temp;
        }

        public static string ValidarXML(string xml, string facturador, string proceso)
        {
            // facturador "F1" and proceso "Envio" map to XSDs/F1.Envio.xsd under the application
            // root.
            string XSD_path = HttpContext.Current.Server.MapPath(string.Format(@"XSDs/{0}.{1}.xsd", facturador, proceso));

            string msj_errors = string.Empty;

            if (File.Exists(XSD_path))
            {
                var schemas = new XmlSchemaSet();
                schemas.Add("", XSD_path);
                schemas.Compile();

                // XML that is still malformed after escaping throws XmlException, and this
                // overload lets it pass to the caller as is.
                XDocument doc = XDocument.Parse(SetCaracteresEspeciales(xml));

                // The callback runs for every error and warning, and each one overwrites
                // msj_errors, so only the last message is returned; an invalid document does not
                // throw.
                doc.Validate(schemas, (o, e) =>
                {
                    msj_errors = e.Message;
                });
            }

            return msj_errors;
        }

        public static string ValidarXML(string xml, string facturador, string facturador_electronico, string proceso)
        {
            try
            {
                // For example, facturador_electronico "P", facturador "F1" and proceso "Envio" map
                // to XSDs/P/F1.Envio.xsd.
                string XSD_path = HttpContext.Current.Server.MapPath(string.Format(@"XSDs/{0}/{1}.{2}.xsd", facturador_electronico, facturador, proceso));

                string msj_errors = string.Empty;

                if (File.Exists(XSD_path))
                {
                    var schemas = new XmlSchemaSet();
                    schemas.Add("", XSD_path);
                    schemas.Compile();

                    XDocument doc = XDocument.Parse(SetCaracteresEspeciales(xml));

                    doc.Validate(schemas, (o, e) =>
                    {
                        msj_errors = e.Message;
                    });
                }

                return msj_errors;
            }
            catch(Exception ex)
            {
                // Any failure, such as malformed XML or a schema that will not compile, comes back
                // as an ArgumentException that keeps only the message, not the original exception
                // type.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// The caller gives the XSD path directly, so this overload needs no HttpContext and runs
        /// outside a web request.
        /// </summary>
        public static string ValidarXML(string xml, string XSD_path)
        {
            string msj_errors = string.Empty;

            if (File.Exists(XSD_path))
            {
                var schemas = new XmlSchemaSet();
                schemas.Add("", XSD_path);

                XDocument doc = XDocument.Parse(SetCaracteresEspeciales(xml));

                doc.Validate(schemas, (o, e) =>
                {
                    msj_errors = e.Message;
                });
            }

            return msj_errors;
        }

        public static string ValidationXSD(string xml, string facturador, string proceso)
        {
            // MapPath runs before the try, so an error here reaches the caller without being
            // wrapped.
            string XSD_path = HttpContext.Current.Server.MapPath(string.Format(@"XSDs/{0}.{1}.xsd", facturador, proceso));

            string msj_errors = string.Empty;

            try 
	        {
                if (File.Exists(XSD_path))
                {
                    var schemas = new XmlSchemaSet();
                    // The schema is added under a fixed target namespace, instead of the empty one
                    // used by the other name-based overloads.
                    schemas.Add("http://www.dian.gov.co/contratos/facturaelectronica/v1", XSD_path);
                    schemas.Compile();

                    XDocument doc = XDocument.Parse(SetCaracteresEspeciales(xml));

                    doc.Validate(schemas, (o, e) =>
                    {
                        msj_errors = e.Message;
                    });
                }

                return msj_errors;
	        }
	        catch (Exception ex)
	        {

                throw new ArgumentException(ex.Message);
	        }

        }

        public static string ValidarXML(string xml, string facturador, string facturador_electronico, string proceso, string ns)
        {
            string XSD_path = HttpContext.Current.Server.MapPath(@"XSDs/" + facturador_electronico + "/" + facturador + "." + proceso + ".xsd");

            string msj_errors = string.Empty;

            try
            {
                if (File.Exists(XSD_path))
                {
                    XDocument doc = null;

                    XmlReaderSettings settings2 = new XmlReaderSettings();
                    // A DOCTYPE in the XML is skipped rather than making the reader fail.
                    settings2.DtdProcessing = DtdProcessing.Ignore;

                    try
                    {
                        Stream stream = GenerateStreamFromString(xml);
                        using (XmlReader reader = XmlReader.Create(stream, settings2))
                        {
                            doc = XDocument.Load(reader);
                            XmlSchemaSet schemas = new XmlSchemaSet();
                            schemas.Add(string.Empty, XSD_path);

                            // The signature schema has a fixed file name and is added under
                            // namespace ns, which must match that schema's target namespace.
                            using (FileStream fs = File.OpenRead(HttpContext.Current.Server.MapPath(@"XSDs/xmldsig-core-schema.xsd")))
                            {
                                XmlReaderSettings settings = new XmlReaderSettings();
                                settings.DtdProcessing = DtdProcessing.Ignore;
                                using (XmlReader reader2 = XmlReader.Create(fs, settings))
                                {
                                    schemas.Add(ns, reader2);
                                }
                            }

                            // With no handler, the first validation error throws
                            // XmlSchemaValidationException and warnings go unreported, so at most
                            // one message is returned.
                            doc.Validate(schemas, null);
                        }
                    }
                    catch (XmlSchemaValidationException ex)
                    {
                        // Only schema validation errors become the return value; malformed XML or
                        // a missing signature schema file reaches the outer catch and becomes an
                        // ArgumentException.
                        msj_errors = ex.Message;
                    }
                }

                return msj_errors;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Returns a MemoryStream that holds the string's UTF-8 bytes, positioned at the start. The
        /// writer is not disposed, because disposing it would also close the stream.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinding is needed; otherwise a reader would start at the end and find no content.
            stream.Position = 0;
            return stream;
        }
    }
}
