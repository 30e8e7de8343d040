/*
 * Builds the SOAP 1.1 envelope for a FECAESolicitar call. The inner XML of a root FECAERequest
 * element is placed, unescaped, inside FECAESolicitar, whose default namespace its child elements
 * then take unless they declare their own. A request whose root is not FECAERequest produces an
 * empty FECAESolicitar.
 */
using System.Xml;

namespace TellaVo._Code.Argentina.Afip_Argentina
{
    public class RequestXml
    {
        /// <summary>
        /// Obtiene la estructuración del Xml de envio FECAESolicitar
        /// </summary>
        public static string GetXmlEmision(string xmlPeticion)
        {
            string XmlDatos;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlPeticion);

            if (doc.SelectSingleNode("FECAERequest") != null)
                XmlDatos = doc.SelectSingleNode("FECAERequest").InnerXml.Trim();
            else
                XmlDatos = string.Empty;

            XmlDatos = "<FECAESolicitar xmlns=\"http://ar.gov.afip.dif.FEV1/\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">" + XmlDatos + "</FECAESolicitar>";
            XmlDatos = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + XmlDatos + "</s:Body></s:Envelope>";
            return XmlDatos;
        }
    }
}
