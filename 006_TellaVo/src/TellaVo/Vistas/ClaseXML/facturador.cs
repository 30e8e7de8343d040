/*
 * Plain classes shaped for XML serialization. A facturador has a name attribute and a list of
 * parametro entries, each carrying key and description attributes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace TellaVo.Vistas.ClaseXML
{
    [Serializable]
    public class facturador
    {
        [XmlAttribute]
        public string name { get; set; }

        public List<parametro> parametros = new List<parametro>();


        public facturador()
        {
        }
    }
    public class parametro
    {
        [XmlAttribute]
        public string key { get; set; }

        [XmlAttribute]
        public string description { get; set; }
    }
}
