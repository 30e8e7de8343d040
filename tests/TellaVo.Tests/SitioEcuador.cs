using System;
using System.IO;
using System.Xml;
using Tests.Shared;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>
    /// The Ecuador providers of part B (DataExpress Ecuador, MyMelneNo EC, Sinergiass, Telefonica, FendaDor) behind the
    /// licence check: one Providers stand-in and one ASP.NET domain over a copy of the site for the
    /// whole collection, so the classes run one after the other against the same stand-in state.
    /// </summary>
    public sealed class SitioEcuador : IDisposable
    {
        public const string Ruc = "1790012345001";
        /// <summary>Access keys (modulo 11) of invoice 001-002-000000123 and 001-002-000000124 of RUC 1790012345001 on 15/01/2026.</summary>
        public const string Clave123 = "1501202601179001234500110010020000001231234567811";
        public const string Clave124 = "1501202601179001234500110010020000001241234567817";

        public readonly ProvidersStandIn Proveedores = new ProvidersStandIn();
        public readonly AspNetHost Host;

        public SitioEcuador()
        {
            Host = new AspNetHost(proveedores: Proveedores.Port);
        }

        /// <summary>An SRI invoice of RUC 1790012345001, with the given access key or none.</summary>
        public static string Factura(string secuencial, string clave)
        {
            return "<factura id=\"comprobante\" version=\"1.0.0\"><infoTributaria><ambiente>1</ambiente><tipoEmision>1</tipoEmision><razonSocial>Demo S.A.</razonSocial>" +
                   "<ruc>" + Ruc + "</ruc>" + (clave == null ? "" : "<claveAcceso>" + clave + "</claveAcceso>") + "<codDoc>01</codDoc><estab>001</estab><ptoEmi>002</ptoEmi>" +
                   "<secuencial>" + secuencial + "</secuencial></infoTributaria><infoFactura><fechaEmision>15/01/2026</fechaEmision><importeTotal>118.00</importeTotal></infoFactura></factura>";
        }

        public static SoapRequest Peticion(string facturador, string proceso, string xml, string parametros)
        {
            return new SoapRequest { Facturador = facturador, Proceso = proceso, Xml_peticion = xml, Xml_parametros_adicionales = "<parametros_adicionales>" + parametros + "</parametros_adicionales>" };
        }

        /// <summary>The text of the node at XPATH of the service's answer.</summary>
        public static string Nodo(SoapResponse respuesta, string xpath)
        {
            var xml = new XmlDocument();
            xml.LoadXml(respuesta.Xml);
            XmlNode nodo = xml.SelectSingleNode(xpath);
            Assert.True(nodo != null, xpath + " in " + respuesta.Xml);
            return nodo.InnerText;
        }

        public void Dispose()
        {
            Host.Dispose();
            Proveedores.Dispose();
        }
    }

    [CollectionDefinition("Ecuador B")]
    public class ColeccionEcuador : ICollectionFixture<SitioEcuador> { }
}
