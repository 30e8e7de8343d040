using System;
using System.Xml;

namespace TellaVo
{
    /// <summary>
    /// Carries one client request: the document XML, billing provider name, process name and
    /// additional-parameter XML. The processors read all of these.
    /// </summary>
    public class SoapRequest
    {
        private string xml_peticion;
        private string facturador;
        private string proceso;
        private string xml_parametros_adicionales;

        /// <summary>
        /// Presenta el xml transformado de la petición recibida enviado al facturador.
        /// </summary>
        public string Xml_peticion_transformado { get; set; }

        /// <summary>
        /// Presenta el xml de la petición del cliente que será enviado al servicio facturador.
        /// </summary>
        public string Xml_peticion { get { return xml_peticion; } set { xml_peticion = value; } }

        /// <summary>
        /// Presenta el nombre del facturador al cual se desean transformar los documentos xml.
        /// </summary>
        public string Facturador { get { return facturador; } set { facturador = value; } }

        /// <summary>
        /// Presenta el proceso a ejecutar para el siguiente facturador: CARGAR_DOCUMENTO|ESTADO_DOCUMENTO
        /// </summary>
        public string Proceso { get { return proceso; } set { proceso = value; } }

        /// <summary>
        /// Presenta todos los parámetros adicionales 
        /// </summary>
        public string Xml_parametros_adicionales { get { return xml_parametros_adicionales; } set { xml_parametros_adicionales = value; } }

        /// <summary>
        /// Presenta el xmlId del facturador parámetro a indagar en los parámetros adicionales del objeto Xml_parametros_adicionales
        /// </summary>
        public string FacturadorElectronicoPA
        {
            // Never throws. A missing node or malformed parameter XML returns an error text in
            // place of the value, and callers cannot tell it apart from a real value.
            get
            {
                string nodo = "parametros_adicionales/facturador_electronico";
                try
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml(xml_parametros_adicionales);
                    string result = xDoc.SelectSingleNode(nodo) != null ? (xDoc.SelectSingleNode(nodo).InnerText.Trim()) : "No existe '" + nodo + "' en '" + xml_parametros_adicionales + "'";
                    return result;

                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Evaluates any XPath against the additional-parameter XML, with the same convention of
        /// returning error text instead of throwing.
        /// </summary>
        public string ParametroAdicionalFacturadorElectronico(string nodo)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(xml_parametros_adicionales);
                string result = xDoc.SelectSingleNode(nodo) != null ? (xDoc.SelectSingleNode(nodo).InnerText.Trim()) : "No existe '" + nodo + "' en el xml de parametros adicionales '" + xml_parametros_adicionales + "'";
                return result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Obtiene los datos del xml de la peticio inicial.
        /// </summary>
        /// <param name="_nodo">Nodo a buscar dentro del xml de la petición Ejemplo: '/factura/valores/iva'</param>
        /// <returns></returns>
        public string ObtenerDatoXmlPeticion(string _nodo)
        {
            return ObtenerDatoXmlPeticion(_nodo, "");
        }

        /// <summary>
        /// Obtiene los datos del xml de la peticio inicial.
        /// </summary>
        /// <param name="_nodo">Nodo a buscar dentro del xml de la petición Ejemplo: '/factura/valores/iva'</param>
        /// <returns></returns>
        public string ObtenerDatoXmlPeticion(string _nodo, string _default)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(xml_peticion);

                // The node's text is trimmed, so a value made only of spaces comes back as an
                // empty string.
                return xDoc.SelectSingleNode(_nodo) != null ? (xDoc.SelectSingleNode(_nodo).InnerText.Trim()) : _default;
            }
            catch
            {
                return _default;
            }
        }
    }
}
