/*
 * Static helper that pulls the text of one element out of an XML string with a regular expression
 * instead of an XML parser. It also exposes a fixed set of service endpoint addresses as read-only
 * properties.
 */
using System;
using System.Text.RegularExpressions;

namespace TellaVo._Code.LanleRel_Peru
{
    public class Helper_LanleRelPeru
    {
        /// <summary>
        /// The pattern is "&lt;nodo&gt;(.*?)&lt;/nodo&gt;" with nodo inserted as is, and Groups[0]
        /// is the whole first match, so the tags are stripped afterwards. For example, xml
        /// "&lt;r&gt;&lt;id&gt;7&lt;/id&gt;&lt;/r&gt;" with nodo "id" matches
        /// "&lt;id&gt;7&lt;/id&gt;" and returns "7". No match gives "". Tags with attributes, a
        /// prefix, or a line break inside the content do not match, because '.' excludes newlines
        /// by default.
        /// </summary>
        public static string getNodo(string xml, string nodo)
        {
            string valorNodo = nodo;
            string valor = String.Format("<{0}>(.*?)</{0}>", valorNodo);
            string _documento = Regex.Match(xml, valor).Groups[0].Value;
            _documento = _documento.Replace(String.Format("<{0}>", valorNodo), "").Replace(String.Format("</{0}>", valorNodo), "");
            return _documento;
        }

        #region URL WSDL
        /// <summary>
        /// Each property returns a fixed address. They differ in scheme, host, port and path, and
        /// one points to an IntegracionPeru endpoint rather than MetodosClient.
        /// </summary>
        public static string BrasaTo_conectordfac2_MetodosClient { get { return "http://ws.lanlerel.com.pe/integracionesdemo/MetodosClient.asmx"; } }
        public static string BrasaTo_conectordfacp_MetodosClient { get { return "http://ws.lanlerel.com.pe/integracionesdemolanlerel/MetodosClient.asmx"; } }
        public static string BrasaTo_connectordfac_MetodosClient { get { return "https://caja.lanlerel.com.pe:8001/FacturacionPERU8001/MetodosClient.asmx"; } }
        public static string BrasaTo_demolanlerel_MetodosClient { get { return "https://www.cajadfactur-e.net:8003/MetodosClient.asmx"; } }
        public static string BrasaTo_demogeneral_MetodosClient { get { return "https://www.cajadfactur-e.net:8002/MetodosClient.asmx"; } }
        public static string BrasaTo_demohka_MetodosClient { get { return "http://ws.lanlerel.com.pe/integracionesdemohka/MetodosClient.asmx"; } }
        public static string BrasaTo_peruadmin_IntegracionPeru { get { return "https://caja.lanlerel.com.pe:8001/AdministracionPERU8004/IntegracionPeru.asmx"; } }
        public static string BrasaTo_produccion_MetodosClient { get { return "http://caja.lanlerel.com.pe:8001/FacturacionPERU8001/Service.asmx"; } }
        #endregion
    }
}
