/*
 * Validates an XML string against an XSD taken from the web application's XSDs folder and returns
 * the collected messages. The result is empty when the schema file is missing or nothing was
 * reported. Validation resolves the path, Validar resets the thread-static error state and loads
 * the schema, Validate streams the document through a validating reader, and ValidationCallBack
 * appends each report to that state.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using System.Data.Sql;
using System.Data.SqlClient;

namespace TellaVo
{
    public class XsdValidation_Universal
    {
        #region XSD VARIABLES
        /// <summary>
        /// Thread-static, so requests on different threads keep separate results; Validar resets
        /// both values before each run.
        /// </summary>
        [ThreadStatic]
        private static bool errorValidate;
        [ThreadStatic]
        private static string errorDescription;
        private static bool ErrorValidate { get { return errorValidate; } set { errorValidate = value; } }
        private static string ErrorDescription { get { return errorDescription; } set { errorDescription = value; } }
        #endregion

        /// <summary>
        /// Without a namespace the schema is added under its own targetNamespace.
        /// </summary>
        public static string Validation(string xml, string facturador, string facturador_electronico, string proceso)
        {
            return Validation(xml, facturador, facturador_electronico, proceso, null);
        }

        public static string Validation(string xml, string facturador, string facturador_electronico, string proceso, string nameSpace)
        {
            // Example: facturador_electronico 'prov', facturador 'emp' and proceso 'emision' give
            // XSDs/prov/emp.prov.emision.xsd, while an empty proceso gives XSDs/prov/emp.prov.xsd.
            proceso = proceso.Equals(string.Empty) ? string.Empty : "." + proceso;
            // MapPath needs a current HttpContext, so this works only while a web request is being
            // handled.
            string xsd_path = HttpContext.Current.Server.MapPath(String.Format("XSDs/{0}/{1}.{0}{2}.xsd", facturador_electronico, facturador, proceso));
            string mensaje = string.Empty;

            try
            {
                // A missing schema file is not an error: validation is skipped and the empty
                // message is returned.
                if (File.Exists(xsd_path))
                {
                    Validar(xml, xsd_path, nameSpace);
                    if (ErrorValidate)
                    {
                        mensaje = ErrorDescription;
                    }
                }
                return mensaje;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        private static void Validar(string xmlValidate, string xsd_path, string nameSpace)
        {
            ErrorValidate = false;
            ErrorDescription = string.Empty;
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add(nameSpace, xsd_path);
            Validate(xmlValidate, schemas);
        }

        private static void Validate(String xmlValidate, XmlSchemaSet schemaSet)
        {
            XmlSchema xsd = null;
            // The loop keeps the last schema in the set, and only that one is handed to the
            // reader.
            foreach (XmlSchema schema in schemaSet.Schemas())
            {
                xsd = schema;
            }
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.Schemas.Add(xsd);
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
            settings.ValidationType = ValidationType.Schema;
            XmlReader reader = XmlReader.Create(new StringReader(xmlValidate), settings);
            while (reader.Read()) ;
            reader.Close();
        }

        private static void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            // Warnings also count as failure, so Validation returns text whenever anything at all
            // was reported.
            ErrorValidate = true;
            if (args.Severity == XmlSeverityType.Warning)
                ErrorDescription += "Advertencia: " +
                "esquema coincidente no encontrado. No se produjo validación. " + args.Message + "\r\n";
            else
                ErrorDescription += "Error de validacion: " + args.Message + "\r\n";
        }
    }
}
