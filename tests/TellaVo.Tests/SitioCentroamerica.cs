using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tests.Shared;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>
    /// The Central America, Panama, Chile and UBL providers behind the licence check: one Providers stand-in and
    /// one ASP.NET domain over a copy of the site for the whole collection (GDExpress CAF files in their own temp folder).
    /// </summary>
    public sealed class SitioCentroamerica : IDisposable
    {
        public readonly ProvidersStandIn Proveedores = new ProvidersStandIn("costarica.usuario=sap", "costarica.password=clave-sap", "ebi.token=empresa-pa",
                                                                            "infile.usuario=emisor-gt", "infile.llave=llave-gt", "infile.firma=firma-gt",
                                                                            "ingface.usuario=demo-gt", "gdexpress.authkey=clave-cl");
        public readonly AspNetHost Host;
        public readonly string Caf = Path.Combine(Path.GetTempPath(), "caf-" + Guid.NewGuid().ToString("N")) + "/";

        public SitioCentroamerica()
        {
            Host = new AspNetHost(proveedores: Proveedores.Port, ajustes: new Dictionary<string, string> { { "GDEXPRESS_URL_CAF", Caf } });
        }

        public static SoapRequest Peticion(string facturador, string proceso, string xml, string parametros)
        {
            return new SoapRequest { Facturador = facturador, Proceso = proceso, Xml_peticion = xml, Xml_parametros_adicionales = "<parametros_adicionales>" + parametros + "</parametros_adicionales>" };
        }

        /// <summary>The text of the node at XPATH of an answer.</summary>
        public static string Nodo(string respuesta, string xpath)
        {
            var xml = new XmlDocument();
            xml.LoadXml(respuesta);
            XmlNode nodo = xml.SelectSingleNode(xpath);
            Assert.True(nodo != null, xpath + " in " + respuesta);
            return nodo.InnerText;
        }

        public void Dispose()
        {
            Host.Dispose();
            Proveedores.Dispose();
            try { Directory.Delete(Caf, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Centroamerica")]
    public class ColeccionCentroamerica : ICollectionFixture<SitioCentroamerica> { }
}
