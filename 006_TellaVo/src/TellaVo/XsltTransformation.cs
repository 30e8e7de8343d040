using System;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;
using TellaVo.Clases;



using System.Security.Cryptography;
using System.Net.Http;
using System.ServiceModel;
using System.Web.Services.Protocols;
using System.Security.Cryptography.X509Certificates;



namespace TellaVo
{
    /// <summary>
    /// Realiza las transformaciones XSLT de xml en aplicaciones Web. 
    /// </summary>
    public class XsltTransformation
    {
        /// <summary>
        /// Valida la existencia del xslt   
        /// </summary>
        /// <param name="xml">xml a transformar</param>
        /// <param name="facturador">Nombre facturador</param>
        /// <param name="proceso">Nombre del proceso: CARGAR_DOCUMENTO|CARGAR_DOCUMENTO|ELIMINAR_DOCUMENTO</param>
        /// <param name="tipo">Tipo de xslt a transformar: NATIVE_TO_INTERMEDIATE|INTERMEDIATE_TO_FACTURADOR</param>
        /// <param name="ruta">En este parámetro se presentará la ruta del xslt del facturador</param>
        /// <returns></returns>
        public static bool ExistsXSLT(string xml, string facturador, string proceso, TipoXsltTransformation tipo, out string ruta)
        {
            // The template path is Templates/{tipo}/{facturador}.{proceso}.xslt, and an empty
            // proceso drops the dot. For example, tipo Responses, facturador F and proceso
            // ESTADO_DOCUMENTO give Templates/Responses/F.ESTADO_DOCUMENTO.xslt. MapPath needs
            // HttpContext.Current, so this only works inside a web request.
            proceso = proceso.Equals("") ? "" : "." + proceso;
            var strSolutionStylesheet = System.Web.HttpContext.Current.Server.MapPath(string.Format("Templates/{0}/{1}{2}.xslt", tipo, facturador, proceso));
            ruta = strSolutionStylesheet;
            return File.Exists(strSolutionStylesheet);



        }

        /// <summary>
        /// Transforma un xml entrante (xml) con base a el xslt del facturador (facturador) y proceso (guardar recuperar eliminar)
        /// </summary>
        /// <param name="xml">Los datos en formato XML a transformar.</param>
        /// <param name="facturador">Nombre del facturador.</param>
        /// <param name="proceso">Nombre del proceso: cargar|recuperar|eliminar.</param>
        /// <param name="tipo">Tipo de XSLT a transformar.</param>
        /// <returns>El XML transformado, segun el tipo de transformación escogida.</returns>
        public static string TransformarXML(string xml, string facturador, string proceso, TipoXsltTransformation tipo)
        {
            try
            {
                proceso = proceso.Equals("") ? "" : "." + proceso;
                //ruta de la plantilla XSL a realizar la transformación
                var strSolutionStylesheet = System.Web.HttpContext.Current.Server.MapPath(string.Format("Templates/{0}/{1}{2}.xslt", tipo, facturador, proceso));
                // A missing template is not an error. Responses are wrapped in a respuesta
                // envelope with error ok, and any other tipo is returned unchanged.
                if (!File.Exists(strSolutionStylesheet))
                {
                    if (tipo.Equals(TipoXsltTransformation.Responses))
                    {
                        // The declaration must go before the reply is nested inside the envelope.
                        xml = RemoverNodoEncoding(xml);
                        return "<respuesta><zeus><error>ok</error></zeus><respuesta_facturador>" + xml + "</respuesta_facturador></respuesta>";
                    }
                    else
                        return xml;
                }

                var wrt = new StringWriter();
                var reader = new StringReader(xml);
                var writer = XmlWriter.Create(wrt);
                var reader2 = XmlReader.Create(reader);

                var myXslTrans = new XslCompiledTransform();
                // No resolver is passed and document() is off, so templates used here cannot pull
                // in other files. Embedded script is allowed.
                myXslTrans.Load(strSolutionStylesheet, new XsltSettings(false, true), null);
                myXslTrans.Transform(reader2, writer);
                return RemoverNodoEncoding(wrt.ToString());
            }
            catch (Exception ex)

            {
                // Every failure, including a missing HttpContext, surfaces as ArgumentException
                // with the message only.
                throw new ArgumentException(ex.Message);
            }
        }

        public static string TransformarUBL(string xml, string facturador, string proceso, TipoXsltTransformation tipo)
        {
            try
            {
                proceso = proceso.Equals("") ? "" : "." + proceso;
                //ruta de la plantilla XSL a realizar la transformación
                var strSolutionStylesheet = System.Web.HttpContext.Current.Server.MapPath(string.Format("Templates/{0}/{1}{2}.xslt", tipo, facturador, proceso));
                if (!File.Exists(strSolutionStylesheet))
                {
                    if (tipo.Equals(TipoXsltTransformation.Responses))
                    {
                        xml = RemoverNodoEncoding(xml);
                        return "<respuesta><zeus><error>ok</error></zeus><respuesta_facturador>" + xml + "</respuesta_facturador></respuesta>";
                    }
                    else
                        return xml;
                }

                var wrt = new StringWriter();
                var reader = new StringReader(xml);
                var writer = XmlWriter.Create(wrt);
                var reader2 = XmlReader.Create(reader);

                var myXslTrans = new XslCompiledTransform();
                var xmlResolver = new XmlUrlResolver();
                // Unlike TransformarXML, this enables document() and passes a URL resolver, so the
                // template can include or import other files and load external documents.
                myXslTrans.Load(strSolutionStylesheet, new XsltSettings(true, true), xmlResolver);
                myXslTrans.Transform(reader2, writer);

                return RemoverNodoEncoding(wrt.ToString());
            }
            catch (Exception ex)

            {
                throw new ArgumentException(ex.Message);
            }
        }





        /// <summary>
        /// Transforma un xml entrante (xml) con base a el xslt del facturador (facturador) y proceso (guardar recuperar eliminar)
        /// </summary>
        /// <param name="xml">Los datos en formato XML a transformar.</param>
        /// <param name="facturador">Nombre del facturador.</param>
        /// <param name="proceso">Nombre del proceso: cargar|recuperar|eliminar.</param>
        /// <param name="tipo">Tipo de XSLT a transformar.</param>
        /// <returns>El XML transformado, segun el tipo de transformación escogida.</returns>
        public static string TransformarXML_JSON(string xml, string facturador, string proceso, TipoXsltTransformation tipo)
        {
            try
            {
                //ruta de la plantilla XSL a realizar la transformación
                var strSolutionStylesheet = System.Web.HttpContext.Current.Server.MapPath(string.Format("Templates/{0}/{1}.xslt", tipo, facturador + "." + proceso));
                if (!File.Exists(strSolutionStylesheet))
                {
                    if (tipo.Equals(TipoXsltTransformation.Responses))
                    {
                        xml = RemoverNodoEncoding(xml);
                        return "<respuesta><zeus><error>ok</error></zeus><respuesta_facturador>" + xml + "</respuesta_facturador></respuesta>";
                    }
                    else
                        return xml;
                }

                XmlDocument xmlD = new XmlDocument();
                xmlD.LoadXml(xml);

                StringWriter wrt = new StringWriter();
                XslCompiledTransform myXslTrans = new XslCompiledTransform();
                // Loaded with default settings. The output is written as plain text to the
                // StringWriter, so non-XML output such as JSON passes through and no declaration
                // is stripped.
                myXslTrans.Load(strSolutionStylesheet);
                myXslTrans.Transform(xmlD, null, wrt);

                return wrt.ToString();
            }
            catch (Exception ex)

            {
                throw new ArgumentException(ex.Message);
            }
        }


        /// <summary>
        /// Remueve el atributo encoding del nodo del XML.
        /// </summary>
        /// <param name="xml">Texto del XML a validar.</param>
        /// <returns>Xml con el atribudo encoding removido</returns>
        public static string RemoverNodoEncoding(string xml)
        {
            // Only text containing "<?xml", case-sensitive, is parsed. Anything else is returned
            // untouched, including fragments with several top-level elements. Parsed input must be
            // well-formed with one root.
            if (xml.Contains("<?xml"))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(xml);
                foreach (XmlNode item in xDoc)
                {
                    if (item.NodeType == XmlNodeType.XmlDeclaration)
                        xDoc.RemoveChild(item);
                }
                // This is re-serialized from the DOM, so whitespace and attribute quoting may
                // differ from the input.
                return xDoc.InnerXml;
            }
            return xml;
        }

    }
}
