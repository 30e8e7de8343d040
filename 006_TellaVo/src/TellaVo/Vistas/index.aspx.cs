/*
 * Produces page markup by running the c_index.xslt stylesheet. Page_Load transforms the
 * DiccionarioFacturacion.xml file and puts the output in Literal1. The static xmlNew page method
 * sends a fixed small document through TransformarXslt and returns the transformed text. Page_Load
 * resolves paths against the page's folder, while TransformarXslt resolves them from the
 * application root. Both name the same stylesheet when the page is served from Vistas.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using TellaVo.Vistas.ClaseXML;
namespace TellaVo.Vistas
{
    public class index : System.Web.UI.Page
    {
        protected Literal Literal1;
        protected Literal Literal2;

        protected void Page_Load(object sender, EventArgs e)
        {
            facturador facturador = new facturador();
            XmlDocument doc = new XmlDocument();
            doc.Load(Server.MapPath("./ClaseXML/DiccionarioFacturacion.xml"));
            string xmlString = doc.InnerXml;
            XmlNodeList nodeList = doc.GetElementsByTagName("parametro");
            string parametros = "";
            for (int i = 0; i < nodeList.Count; i++)
            {
                parametros = parametros + "<key>" + nodeList[i].Attributes["key"].Value + "</key>";
            }
            
            string xmlSeri2, xmlPath, xsltPath;
            xmlSeri2 = "<facturadores>";
            xmlSeri2 += "<facturador name='test'>";
            xmlSeri2 += "<ec:validarComprobante>";
            xmlSeri2 += "<xml>" + parametros + "</xml>";
            xmlSeri2 += "</ec:validarComprobante>";
            xmlSeri2 += "</facturador>";
            xmlSeri2 += "</facturadores>";
            xmlPath = Server.MapPath("./ClaseXML/DiccionarioFacturacion.xml");
            xsltPath = Server.MapPath("./xslt/c_index.xslt");
            // The stylesheet reads the dictionary file again through this reader, with no argument
            // list. The reader is closed after the output has been stored in Literal1.
            XmlReader xmlReader = System.Xml.XmlReader.Create(xmlPath);
            System.Xml.Xsl.XslCompiledTransform xtl = new System.Xml.Xsl.XslCompiledTransform();
            xtl.Load(xsltPath);
            System.Text.StringBuilder mensaje_template = new System.Text.StringBuilder();
            // Transform writes through this StringWriter into mensaje_template, so the builder
            // holds the full output once Transform returns.
            System.IO.TextWriter tw = new System.IO.StringWriter(mensaje_template);
            xtl.Transform(xmlReader, null, tw);
            Literal1.Text = mensaje_template.ToString();
            xmlReader.Close();

        }

        /// <summary>
        /// Static page method callable from client script. It transforms a fixed document and
        /// returns the stylesheet output as a string.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string xmlNew()
        {

            index o = new index();
            string header = "suscripcionbody";


            string xmlSeri2 = "";
            xmlSeri2 = "<test><name>Mario</name></test>";


            string resp = TransformarXslt(xmlSeri2);

            System.Text.StringBuilder mensaje_template = new System.Text.StringBuilder();
            mensaje_template.Append(resp);

            // data() sets Literal2.Text, so a Literal is assigned first. This index instance is
            // separate from any page being rendered, and nothing from it goes into the returned
            // string.
            o.Literal2 = new Literal();
            o.data();

            return mensaje_template.ToString();


        }
        public void data()
        {
            Literal2.Text = "<parametro key='Aspel_UrlSesion_Test' description='URL de Pruebas'/>";
        }
        /// <summary>
        /// LoadXml parses the input first, so malformed XML throws before the stylesheet is loaded.
        /// Output goes to a StringWriter, whose UTF-16 encoding is what appears in the declaration
        /// removed below.
        /// </summary>
        public static string TransformarXslt(string xml)
        {

            try
            {
                string xsltPath = HttpContext.Current.Server.MapPath("~/Vistas/xslt/c_index.xslt");



                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(xml);
                System.IO.StringWriter sw = new System.IO.StringWriter();
                System.Xml.Xsl.XslCompiledTransform xct = new System.Xml.Xsl.XslCompiledTransform();

                xct.Load(xsltPath);
                xct.Transform(doc, null, sw);

                string resultXml = sw.ToString();
                // Only this exact declaration text is removed; a declaration in any other form
                // stays in the result.
                resultXml = resultXml.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return resultXml;
            }
            catch(Exception e)
            {
                // Any failure becomes ArgumentException with only the original message, and the
                // inner exception and its stack trace are dropped.
                throw new ArgumentException(e.Message);
            }

        }

    }
    
}
