// Stand-in helpers shared by the Mexican stamping services' stand-ins (SFMexico.cs, AspelMexico.cs):
// the SOAP 1.1 envelope (the operation element sent, the answer) and the stamp (timbre fiscal digital) of a CFDI.
using System;
using System.Linq;
using System.Xml.Linq;

namespace Providers
{
    public static class Mexico
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        public static readonly XNamespace Tfd = "http://www.sat.gob.mx/TimbreFiscalDigital";

        /// <summary>The operation element of a SOAP request (the first element of its Body).</summary>
        public static XElement Operacion(string cuerpo)
        {
            return XDocument.Parse(cuerpo).Root.Element(Soap + "Body").Elements().First();
        }

        /// <summary>The text of the child named NOMBRE whatever its namespace ("" when there is none).</summary>
        public static string Valor(XElement padre, string nombre)
        {
            XElement hijo = padre.Elements().FirstOrDefault(e => e.Name.LocalName == nombre);
            return hijo == null ? "" : hijo.Value;
        }

        /// <summary>A SOAP envelope around the answer element.</summary>
        public static string Sobre(XElement respuesta)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi), new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XElement(Soap + "Body", respuesta)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Stamps a CFDI: adds to its Complemento a TimbreFiscalDigital with a new UUID, the time and the
        /// comprobante's seal; returns the UUID.</summary>
        public static string Timbrar(XElement comprobante, string rfcProveedor)
        {
            string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
            XNamespace cfdi = comprobante.Name.Namespace;
            XElement complemento = comprobante.Element(cfdi + "Complemento");
            if (complemento == null) comprobante.Add(complemento = new XElement(cfdi + "Complemento"));
            complemento.Add(new XElement(Tfd + "TimbreFiscalDigital", new XAttribute(XNamespace.Xmlns + "tfd", Tfd),
                new XAttribute("Version", "1.1"), new XAttribute("UUID", uuid), new XAttribute("FechaTimbrado", DateTime.Now.ToString("s")),
                new XAttribute("RfcProvCertif", rfcProveedor), new XAttribute("SelloCFD", (string)comprobante.Attribute("Sello") ?? "")));
            return uuid;
        }
    }
}
