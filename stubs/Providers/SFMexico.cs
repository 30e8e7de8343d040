// Stand-in for the SF Mexico CFDI web service that 006_TellaVo calls (ProcesarPeticiones_SFMexico, CFDIPortType, document
// style SOAP) on /sfmexico/{pruebas|produccion}/CFDI: crear builds the CFDI of each comprobante it is sent (totals from
// its detalleCFDI, tasaIva as a fraction), stamps it with a new UUID, keeps it and answers it (tfdUuid, xml in base 64);
// buscar answers the kept comprobantes that match uuid, folio, serie and rfcCliente (offset, limit). A user other than
// sfmexico.usuario / sfmexico.password (Rutas.Valor), or a comprobante without detalleCFDI, gets status and mensaje only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Providers
{
    public class SFMexico : IProveedor
    {
        private static readonly XNamespace Ws = "http://cfdi.ws.erp.f.s", Xsd = "http://cfdi.ws.erp.f.s/xsd", Cfdi = "http://www.sat.gob.mx/cfd/3";
        private static readonly List<XElement> emitidos = new List<XElement>();
        private string usuario, password;

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor("sfmexico.usuario", "SF_DEMO");
            password = rutas.Valor("sfmexico.password", "SfDemo_2024");
            rutas.Agregar("POST", "/sfmexico/*", Atender);
        }

        private void Atender(Peticion p, HttpListenerResponse r)
        {
            XElement operacion = Mexico.Operacion(p.Cuerpo);
            object[] contenido;
            if (Mexico.Valor(operacion, "usuario") != usuario || Mexico.Valor(operacion, "password") != password)
                contenido = Respuesta(new XElement[0], "Usuario o contraseña incorrectos", 401);
            else if (operacion.Name.LocalName == "crear")
                contenido = Crear(operacion.Elements().Where(e => e.Name.LocalName == "cfdis").ToList());
            else if (operacion.Name.LocalName == "buscar")
                contenido = Buscar(operacion.Elements().First(e => e.Name.LocalName == "parametros"));
            else
                contenido = Respuesta(new XElement[0], "Operación no soportada: " + operacion.Name.LocalName, 400);
            Rutas.Responder(r, 200, "text/xml", Mexico.Sobre(new XElement(Ws + (operacion.Name.LocalName + "Response"), new XElement(Ws + "return", contenido))));
        }

        private static object[] Respuesta(IEnumerable<XElement> cfdis, string mensaje, int status)
        {
            return new object[] { cfdis, new XElement(Xsd + "mensaje", mensaje), new XElement(Xsd + "status", status) };
        }

        private static decimal? Numero(XElement padre, string nombre)
        {
            string valor = Mexico.Valor(padre, nombre);
            return valor == "" ? (decimal?)null : decimal.Parse(valor, CultureInfo.InvariantCulture);
        }

        private static object[] Crear(List<XElement> cfdis)
        {
            var creados = new List<XElement>();
            foreach (XElement cfdi in cfdis)
            {
                List<XElement> campos = cfdi.Elements().Where(e => e.Attribute(Mexico.Xsi + "nil") == null).ToList();
                List<XElement> detalles = campos.Where(e => e.Name.LocalName == "detalleCFDI").ToList();
                if (detalles.Count == 0) return Respuesta(new XElement[0], "El comprobante no tiene conceptos (detalleCFDI)", 400);

                decimal subtotal = 0, iva = 0;
                var conceptos = new XElement(Cfdi + "Conceptos");
                foreach (XElement d in detalles)
                {
                    decimal importe = Numero(d, "importe") ?? (Numero(d, "cantidad") ?? 0) * (Numero(d, "precioUnitario") ?? 0);
                    subtotal += importe;
                    iva += importe * (Numero(d, "tasaIva") ?? 0);
                    conceptos.Add(new XElement(Cfdi + "Concepto", new XAttribute("Cantidad", Numero(d, "cantidad") ?? 0), new XAttribute("Unidad", Mexico.Valor(d, "unidad")),
                        new XAttribute("Descripcion", Mexico.Valor(d, "concepto")), new XAttribute("ValorUnitario", Numero(d, "precioUnitario") ?? 0), new XAttribute("Importe", importe)));
                }
                string serie = Mexico.Valor(cfdi, "nombreSerie");
                long folio = (long?)Numero(cfdi, "folio") ?? emitidos.Concat(creados).Count(e => Mexico.Valor(e, "nombreSerie") == serie) + 1;
                DateTime fecha = Mexico.Valor(cfdi, "fechaEmision") == "" ? DateTime.Now : DateTime.Parse(Mexico.Valor(cfdi, "fechaEmision"), CultureInfo.InvariantCulture);
                var comprobante = new XElement(Cfdi + "Comprobante", new XAttribute(XNamespace.Xmlns + "cfdi", Cfdi), new XAttribute("Version", "3.3"),
                    new XAttribute("Serie", serie), new XAttribute("Folio", folio), new XAttribute("Fecha", fecha.ToString("s")),
                    new XAttribute("SubTotal", subtotal), new XAttribute("Total", subtotal + iva),
                    new XElement(Cfdi + "Emisor", new XAttribute("Rfc", Mexico.Valor(cfdi, "rfcEmisor")), new XAttribute("Nombre", Mexico.Valor(cfdi, "nombreEmisor"))),
                    new XElement(Cfdi + "Receptor", new XAttribute("Rfc", Mexico.Valor(cfdi, "rfcCliente")), new XAttribute("Nombre", Mexico.Valor(cfdi, "nombreCliente"))),
                    conceptos);
                string uuid = Mexico.Timbrar(comprobante, "SFM000101AAA");

                var nuevos = new Dictionary<string, object>
                {
                    { "autorizada", true }, { "cancelada", false }, { "cfdVersion", "3.3" }, { "folio", folio }, { "fechaEmision", fecha },
                    { "subtotal", subtotal }, { "importeIva", iva }, { "importeTotal", subtotal + iva }, { "tfdUuid", uuid }, { "tfdVersion", "1.1" },
                    { "tfdFechaTimbrado", DateTime.Parse((string)comprobante.Descendants(Mexico.Tfd + "TimbreFiscalDigital").Single().Attribute("FechaTimbrado")) },
                    { "xml", Convert.ToBase64String(Encoding.UTF8.GetBytes(comprobante.ToString(SaveOptions.DisableFormatting))) }
                };
                // The answer's fields in the order of the service's schema (alphabetical).
                creados.Add(new XElement(Xsd + "cfdis", campos.Where(e => !nuevos.ContainsKey(e.Name.LocalName))
                    .Concat(nuevos.Select(n => new XElement(Xsd + n.Key, n.Value))).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal)));
            }
            emitidos.AddRange(creados);
            return Respuesta(creados, "Comprobantes timbrados: " + creados.Count, 200);
        }

        private static object[] Buscar(XElement parametros)
        {
            var filtros = new Dictionary<string, string> { { "tfdUuid", "uuid" }, { "folio", "folio" }, { "nombreSerie", "serie" }, { "rfcCliente", "rfcCliente" } };
            int offset, limit;
            int.TryParse(Mexico.Valor(parametros, "offset"), out offset);
            List<XElement> hallados = emitidos.Where(e => filtros.All(f => Mexico.Valor(parametros, f.Value) == "" || Mexico.Valor(e, f.Key) == Mexico.Valor(parametros, f.Value)))
                .Skip(offset).Take(int.TryParse(Mexico.Valor(parametros, "limit"), out limit) ? limit : int.MaxValue).ToList();
            return Respuesta(hallados, hallados.Count == 0 ? "No se encontraron comprobantes" : "Comprobantes encontrados: " + hallados.Count, 200);
        }
    }
}
