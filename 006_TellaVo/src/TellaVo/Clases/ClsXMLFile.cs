using System.IO;
using System.Xml;


namespace TellaVo.Clases
{
    /// <summary>
    /// Wraps one XmlDocument loaded from XML text, not a file path. Each LoadXML call replaces the
    /// previous document.
    /// </summary>
    public class ClsXMLFile
    {
        private XmlDocument _xmlFile;


        #region PROPERTIES

        public XmlDocument XmlFile
        {
            get { return _xmlFile; }
        }

        #endregion PROPERTIES

        #region CONSTRUCTORS

        /// <summary>
        /// Initial default XML file construstor
        /// </summary>
        /// <param name="xml">Entity to contain XML File ( not the path file )</param>
        public ClsXMLFile(string xml)
        {
            LoadXML(xml);
        }

        /// <summary>
        /// Initial Reader using XML 
        /// </summary>
        /// <param name="reader">Reader file in XmlReader Object</param>
        public ClsXMLFile(XmlReader reader)
        {
            LoadXML(reader);
        }

        #endregion CONSTRUCTORS

        #region FUNCTIONS

        /// <summary>
        /// Initial reader XML string
        /// </summary>
        /// <param name="xml">Entity to contain XML File ( not the path file )</param>
        public void LoadXML(string xml)
        {
            _xmlFile = new XmlDocument();
            _xmlFile.LoadXml(xml);
        }

        /// <summary>
        /// Initial  Reader using Xml Object make in Memory
        /// </summary>
        /// <param name="reader">Reader file in XmlReader Object</param>
        public void LoadXML(XmlReader reader)
        {
            _xmlFile = new XmlDocument();
            _xmlFile.Load(reader);
        }

        /// <summary>
        /// Get Value in the XML going thru the nodes to find the value
        /// </summary>
        /// <param name="nodo">Nodo Value in XML</param>
        /// <param name="valueDefault">Default Value</param>
        /// <returns></returns>
        public string GetValueNodo(string nodo, string valueDefault = "")
        {
            // nodo is an XPath expression. Only the first match is read, and its text is trimmed.
            // When nothing matches, valueDefault is returned.
            XmlNode selectsinglenode = _xmlFile.SelectSingleNode(nodo);

            string store = selectsinglenode != null
                ? selectsinglenode.InnerText.Trim()
                : valueDefault;

            return store;
        }

        public void editValueNodo(string nodo, string mod)
        {
            // Throws NullReferenceException when nodo matches nothing, because no node is created
            // here.
            _xmlFile.SelectSingleNode(nodo).InnerText = mod;
        }

        /// <summary>
        /// Get Value in the XML going thru the nodes to find the value using key as value '|'
        /// </summary>
        /// <param name="nodo">Nodo Value in XML</param>
        /// <param name="valueDefault">Default Value</param>
        /// <returns></returns>
        public string GetValuesNodo(string nodo, char separador, string valueDefault)
        {
            // Joins the texts of all matches with separador, skipping empty ones. For example,
            // "A", "" and "B" joined with '|' give "A|B". When no text remains, valueDefault is
            // returned.
            string retValues = "";
            foreach (XmlNode selectsinglenode in _xmlFile.SelectNodes(nodo))
            {
                if (!string.IsNullOrEmpty(selectsinglenode.InnerText))
                    retValues = retValues + selectsinglenode.InnerText + separador;
            }

            // TrimEnd strips every trailing separador, including ones that belong to the last
            // node's own text.
            retValues = retValues.TrimEnd(separador);

            return string.IsNullOrEmpty(retValues) ? valueDefault : retValues;
        }

        /// <summary>
        /// Verifica que el valor exista en algún nodo
        /// </summary>
        /// <param name="nodo"></param>
        /// <param name="busqueda"></param>
        /// <returns></returns>
        public bool existValueInNodes(string nodo, string busqueda)
        {
            foreach (XmlNode xmlNode in _xmlFile.SelectNodes(nodo))
            {
                string store = xmlNode.InnerText;
                // This is a case-sensitive substring test, not equality, so "12" is found in
                // "A123".
                if (store.Contains(busqueda)) return true;
            }

            return false;
        }

        /// <summary>
        /// Get Value in the XML in a string format
        /// </summary>
        /// <returns></returns>
        public string GetXMLAsString()
        {
            return _xmlFile.OuterXml;
        }

        #endregion FUNCTIONS
    }
}
