using System;
using System.Linq;
using System.Xml;
using Tests.Shared;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>ACITY_EFACT: lines, then header, to the URLs of the request (stubs/Providers/Atlantic.cs).</summary>
    public class AtlanticPeruTests : IClassFixture<AtlanticPeruTests.Entorno>
    {
        public sealed class Entorno : IDisposable
        {
            public readonly ProvidersStandIn Proveedores = new ProvidersStandIn("atlantic.usuario=usuario", "atlantic.clave=clave");
            public readonly AspNetHost Sitio;
            public Entorno() { Sitio = new AspNetHost(proveedores: Proveedores.Port); }
            public void Dispose() { Sitio.Dispose(); Proveedores.Dispose(); }
        }

        private readonly Entorno e;
        public AtlanticPeruTests(Entorno entorno) { e = entorno; }

        private XmlNode Procesar(string proceso, string xml, string clave = "clave")
        {
            string parametros = "<parametros_adicionales><username>usuario</username><password>" + clave + "</password><url_facturador>" + e.Proveedores.Url + "atlantic/</url_facturador>" +
                "<url_metodo_cliente>api/cliente</url_metodo_cliente>";
            // Retentions use the element suffix "reten" but the URL segment "retencion", e.g.
            // <url_metodo_cabecera_comp_reten>api/retencion/cabecera</...>. Only payments get the
            // baja path, which is added after the loop.
            foreach (string tipo in new[] { "pago", "reten" })
                parametros += string.Format("<url_metodo_cabecera_comp_{0}>api/{1}/cabecera</url_metodo_cabecera_comp_{0}><url_metodo_detalle_comp_{0}>api/{1}/detalle</url_metodo_detalle_comp_{0}>" +
                    "<url_metodo_consultar_comp_{0}>api/{1}/consulta/</url_metodo_consultar_comp_{0}>", tipo, tipo == "pago" ? "pago" : "retencion");
            parametros += "<url_metodo_baja_comp_pago>api/pago/baja</url_metodo_baja_comp_pago></parametros_adicionales>";
            var request = new SoapRequest { Facturador = "ACITY_EFACT", Proceso = proceso, Xml_peticion = xml, Xml_parametros_adicionales = parametros };
            SoapResponse r = e.Sitio.Run(() => ProcesarPeticiones_Atlantic_Peru.Procesar(request));
            return SitioPeru.Xml(r.Xml).DocumentElement;
        }

        /// <summary>
        /// The header and every line repeat the same key: issuer RUC, tipodocu, serie and numero.
        /// tipodocu "20" takes serie R001 and any other takes F001. lineas[0] is the header total
        /// and each later entry is "cantidad valor_unitario importe", so at least one entry is
        /// required. Example: "2 35.40 70.80" becomes the line with INDICE 1, cantidad 2,
        /// valor_unitario 35.40 and importe 70.80.
        /// </summary>
        private static string Comprobante(string tipodocu, string numero, params string[] lineas)
        {
            string clave = "<ruc_emisor>20100000001</ruc_emisor><tipodocu>" + tipodocu + "</tipodocu><serie>" + (tipodocu == "20" ? "R001" : "F001") + "</serie><numero>" + numero + "</numero>";
            string xml = "<atlantic><cabecera><INDICE>0</INDICE>" + clave + "<fecha>2024-05-02</fecha><ruc_cliente>20600000002</ruc_cliente><total>" + lineas[0] + "</total></cabecera><detalles>";
            for (int i = 1; i < lineas.Length; i++)
            {
                string[] l = lineas[i].Split(' ');
                xml += "<detalle><INDICE>" + i + "</INDICE>" + clave + "<cantidad>" + l[0] + "</cantidad><valor_unitario>" + l[1] + "</valor_unitario><importe>" + l[2] + "</importe></detalle>";
            }
            return xml + "</detalles></atlantic>";
        }

        private const string cliente = "<atlantic><INDICE>1</INDICE><ruc_emisor>20100000001</ruc_emisor><ruc_cliente>20600000002</ruc_cliente><razon_social>CLIENTE SAC</razon_social></atlantic>";

        private static string Estado(string tipodocu, string nro)
        {
            return "<atlantic><ruc_emisor>20100000001</ruc_emisor><tipodocu>" + tipodocu + "</tipodocu><nro_efact>" + nro + "</nro_efact></atlantic>";
        }

        [Fact]
        public void Cliente_ComprobanteDePago_EstadoYBaja()
        {
            // Registering the same customer twice still answers empty, so a repeat is not reported
            // as an error.
            Assert.Equal("", Procesar("ENVIAR_CLIENTE", cliente).SelectSingleNode("respuesta_facturador").InnerXml);
            Assert.Equal("", Procesar("ENVIAR_CLIENTE", cliente).SelectSingleNode("respuesta_facturador").InnerXml);

            XmlNode envio = Procesar("ENVIAR_COMPROBANTE_PAGO", Comprobante("01", "45", "118.00", "2 35.40 70.80", "1 47.20 47.20"));
            Assert.Equal("0|0000", envio.SelectSingleNode("respuesta_facturador/atlantic/cabecera/item").InnerText + "|" + envio.SelectSingleNode("respuesta_facturador/atlantic/cabecera/codigo").InnerText);
            Assert.StartsWith("Comprobante F001-45 registrado", envio.SelectSingleNode("respuesta_facturador/atlantic/cabecera/mensaje").InnerText);
            Assert.Equal("", envio.SelectSingleNode("respuesta_facturador/atlantic/detalles").InnerXml);

            XmlNode estado = Procesar("ESTADO_COMPROBANTE_PAGO", Estado("01", "F001-45"));
            Assert.Equal("F001-45|118.00|2|ACEPTADO", string.Join("|", new[] { "nro_efact", "total", "detalles", "estado" }.Select(n => estado.SelectSingleNode("respuesta_facturador/atlantic/" + n).InnerText)));

            const string baja = "<atlantic><INDICE>1</INDICE><ruc_emisor>20100000001</ruc_emisor><tipodocu>01</tipodocu><serie>F001</serie><numero>45</numero><motivo>Precio errado</motivo></atlantic>";
            // After a void the status reads ANULADO, and voiding the same document again returns
            // 2011.
            Assert.Equal("", Procesar("ANULAR_DOCUMENTO_PAGO", baja).SelectSingleNode("respuesta_facturador").InnerXml);
            Assert.Equal("ANULADO", Procesar("ESTADO_COMPROBANTE_PAGO", Estado("01", "F001-45")).SelectSingleNode("respuesta_facturador/atlantic/estado").InnerText);
            Assert.Equal("2011", Procesar("ANULAR_DOCUMENTO_PAGO", baja).SelectSingleNode("respuesta_facturador/atlantic/codigo").InnerText);
        }

        [Fact]
        public void Retencion_EnviarYEstado()
        {
            XmlNode envio = Procesar("ENVIAR_COMPROBANTE_RETENCION", Comprobante("20", "7", "30.00", "1 20.00 20.00", "1 10.00 10.00"));
            Assert.Equal("0000", envio.SelectSingleNode("respuesta_facturador/atlantic/cabecera/codigo").InnerText);

            XmlNode estado = Procesar("ESTADO_COMPROBANTE_RETENCION", Estado("20", "R001-7"));
            Assert.Equal("R001-7|30.00|ACEPTADO", string.Join("|", new[] { "nro_efact", "total", "estado" }.Select(n => estado.SelectSingleNode("respuesta_facturador/atlantic/" + n).InnerText)));
            // The payment status process does not see the retention and answers with an empty JSON
            // list.
            Assert.Equal("[]\n", Procesar("ESTADO_COMPROBANTE_PAGO", Estado("20", "R001-7")).SelectSingleNode("respuesta_facturador").InnerText);
        }

        [Fact]
        public void LineaRechazada_NoEnviaLaCabecera_YCredencialesMalas()
        {
            XmlNode envio = Procesar("ENVIAR_COMPROBANTE_PAGO", Comprobante("01", "46", "118.00", "2 35.40 70.00", "1 47.20 47.20"));
            Assert.Equal("", envio.SelectSingleNode("respuesta_facturador/atlantic/cabecera")?.InnerText ?? "");
            Assert.Equal("1|2101", envio.SelectSingleNode("respuesta_facturador/atlantic/detalles/detalle/item").InnerText + "|" + envio.SelectSingleNode("respuesta_facturador/atlantic/detalles/detalle/codigo").InnerText);
            Assert.Equal("[]\n", Procesar("ESTADO_COMPROBANTE_PAGO", Estado("01", "F001-46")).SelectSingleNode("respuesta_facturador").InnerText);

            // The customer is registered here too, so this test does not rely on another test
            // having done it.
            Procesar("ENVIAR_CLIENTE", cliente);
            // The only line sums to 47.20 against a header total of 100.00, so the header gets
            // 2002.
            XmlNode total = Procesar("ENVIAR_COMPROBANTE_PAGO", Comprobante("01", "47", "100.00", "1 47.20 47.20"));
            Assert.Equal("2002", total.SelectSingleNode("respuesta_facturador/atlantic/cabecera/codigo").InnerText);

            // With key "otra" instead of the configured "clave", even a bare void body gets 0401.
            Assert.Equal("0401", Procesar("ANULAR_DOCUMENTO_PAGO", "<atlantic><INDICE>3</INDICE></atlantic>", "otra").SelectSingleNode("respuesta_facturador/atlantic/codigo").InnerText);
        }
    }
}
