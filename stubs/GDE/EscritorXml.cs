// Part of the GDExpress DTEBoxCliente stand-in: writes the SII document objects (DocumentoBoleta.SiiDte,
// DocumentoDTE.SiiDte) as the DTE XML: <DTE version="1.0">, one element per property set, in declaration order.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using LiquidTechnologies.Runtime.Net20;

namespace DTEBoxCliente
{
    internal static class EscritorXml
    {
        public static XmlDocument Escribir(object documento)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement dte = xml.CreateElement("DTE");
            dte.SetAttribute("version", "1.0");
            xml.AppendChild(dte);
            EscribirPropiedades(dte, documento);
            return xml;
        }

        private static void EscribirPropiedades(XmlElement padre, object objeto)
        {
            foreach (PropertyInfo propiedad in objeto.GetType().GetProperties().OrderBy(p => p.MetadataToken))
            {
                object valor = propiedad.GetValue(objeto, null);
                if (valor == null)
                    continue;
                if (propiedad.Name == "DTE_Choice")
                    EscribirPropiedades(padre, valor);
                else if (propiedad.Name == "Name")
                    padre.SetAttribute("name", (string)valor);
                else if (propiedad.Name == "PrimitiveValue")
                    padre.InnerText = (string)valor;
                else if (valor is IList lista)
                    foreach (object elemento in lista)
                        EscribirElemento(padre, propiedad.Name, elemento);
                else
                    EscribirElemento(padre, propiedad.Name, valor);
            }
        }

        private static void EscribirElemento(XmlElement padre, string nombre, object valor)
        {
            XmlElement elemento = padre.OwnerDocument.CreateElement(nombre);
            padre.AppendChild(elemento);
            if (valor is string || valor is BigInteger || valor is XmlDateTime)
                elemento.InnerText = valor.ToString();
            else if (valor is decimal)
                elemento.InnerText = ((decimal)valor).ToString("0.######", CultureInfo.InvariantCulture);
            else if (valor is Enum)
                elemento.InnerText = ValoresXml.Texto((Enum)valor);
            else
                EscribirPropiedades(elemento, valor);
        }
    }
}
