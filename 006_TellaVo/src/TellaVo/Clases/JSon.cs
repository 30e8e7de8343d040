using System.Xml;
using Newtonsoft.Json;

namespace TellaVo.Clases
{
    /// <summary>
    /// Converts the request XML into the JSON body the REST providers take. The root element is
    /// left out, as the replies are turned back with DeserializeXmlNode and a root name.
    /// </summary>
    public class JSon
    {
        public static string XmlToJSON(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return XmlToJSON(doc);
        }

        public static string XmlToJSON(XmlNode xml)
        {
            XmlNode nodo = xml is XmlDocument ? ((XmlDocument)xml).DocumentElement : xml;
            return JsonConvert.SerializeXmlNode(nodo, Newtonsoft.Json.Formatting.None, true);
        }
    }
}
