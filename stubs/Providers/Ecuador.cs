// Stand-in helpers shared by the Ecuador provider stand-ins (DataExpress Ecuador, MyMelneNo EC, Sinergiass, Telefonica,
// FendaDor, SRI, FreeRisk): reading an SRI voucher and its access key (clave de acceso, modulo 11 as the SRI computes it), the store of
// received vouchers, and the SOAP 1.1 envelope these servers answer with.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Xml;

namespace Providers
{
    /// <summary>A voucher a provider received: RECIBIDA until it is first queried, then AUTORIZADO.</summary>
    public sealed class Comprobante
    {
        public string Clave, Ruc, Xml, Tipo, Numero, Estado = "RECIBIDA";
        public DateTime? Fecha;

        public void Autorizar()
        {
            if (Estado != "RECIBIDA") return;
            Estado = "AUTORIZADO";
            Fecha = DateTime.Now;
        }
    }

    public static class Ecuador
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>Reads an SRI voucher (factura, notaCredito, ... with infoTributaria): its own access key, checked, or
        /// one made from its fields when it has none. Throws ArgumentException with the SRI's reason when it is refused.</summary>
        public static Comprobante Leer(string xml)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(xml); }
            catch (XmlException ex) { throw new ArgumentException("ARCHIVO NO CUMPLE ESTRUCTURA XML: " + ex.Message); }
            XmlNode info = doc.DocumentElement.SelectSingleNode("infoTributaria");
            if (info == null) throw new ArgumentException("ARCHIVO NO CUMPLE ESTRUCTURA XML: falta infoTributaria en " + doc.DocumentElement.Name);
            Func<string, string> campo = n => (info.SelectSingleNode(n) ?? doc.CreateElement("x")).InnerText.Trim();
            string clave = campo("claveAcceso");
            if (clave == "")
            {
                string[] fecha = (doc.DocumentElement.SelectSingleNode("*/fechaEmision") ?? doc.CreateElement("x")).InnerText.Split('/');
                string numerico = campo("secuencial").PadLeft(8, '0');
                numerico = numerico.Substring(numerico.Length - 8);
                string base48 = (fecha.Length == 3 ? fecha[0] + fecha[1] + fecha[2] : "") + campo("codDoc") + campo("ruc") + campo("ambiente") +
                                campo("estab") + campo("ptoEmi") + campo("secuencial") + numerico + campo("tipoEmision");
                clave = base48 + Digito(base48);
            }
            if (clave.Length != 49 || !clave.All(char.IsDigit) || Digito(clave.Substring(0, 48)) != clave.Substring(48))
                throw new ArgumentException("CLAVE ACCESO INVALIDA: " + clave);
            if (clave.Substring(10, 13) != campo("ruc"))
                throw new ArgumentException("RUC DEL EMISOR NO CORRESPONDE A LA CLAVE DE ACCESO: " + campo("ruc"));
            return new Comprobante
            {
                Clave = clave, Ruc = campo("ruc"), Xml = xml, Tipo = doc.DocumentElement.Name,
                Numero = campo("estab") + "-" + campo("ptoEmi") + "-" + campo("secuencial")
            };
        }

        /// <summary>Modulo 11 check digit of the first 48 digits (weights 2..7 from the right; 11 gives 0, 10 gives 1).</summary>
        public static string Digito(string digitos)
        {
            int suma = 0, peso = 2;
            foreach (char c in digitos.Reverse())
            {
                suma += (c - '0') * peso;
                peso = peso == 7 ? 2 : peso + 1;
            }
            int digito = 11 - suma % 11;
            return (digito == 11 ? 0 : digito == 10 ? 1 : digito).ToString();
        }

        /// <summary>The operation element of a SOAP request (the first element of its Body).</summary>
        public static XmlElement Operacion(string sobre)
        {
            var doc = new XmlDocument();
            doc.LoadXml(sobre);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", Soap);
            return (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body/*", ns);
        }

        /// <summary>The text of the first element named NOMBRE (any namespace) under the operation, or null.</summary>
        public static string Parametro(XmlElement operacion, string nombre)
        {
            XmlNode nodo = operacion.SelectSingleNode(".//*[local-name()='" + nombre + "']");
            return nodo == null ? null : nodo.InnerText;
        }

        public static string Escapar(string texto)
        {
            return SecurityElement.Escape(texto ?? "");
        }

        /// <summary>Answers a SOAP 1.1 envelope; CABECERA (header entries) gives it a Header.</summary>
        public static void Responder(HttpListenerResponse r, string cuerpo, string cabecera = null)
        {
            Rutas.Responder(r, 200, "text/xml", Sobre(cuerpo, cabecera));
        }

        /// <summary>Answers a SOAP 1.1 fault (HTTP 500).</summary>
        public static void Falla(HttpListenerResponse r, string codigo, string mensaje, string cabecera = null)
        {
            Rutas.Responder(r, 500, "text/xml", Sobre("<s:Fault><faultcode>s:" + codigo + "</faultcode><faultstring>" + Escapar(mensaje) + "</faultstring></s:Fault>", cabecera));
        }

        private static string Sobre(string cuerpo, string cabecera)
        {
            return "<s:Envelope xmlns:s=\"" + Soap + "\">" + (cabecera == null ? "" : "<s:Header>" + cabecera + "</s:Header>") + "<s:Body>" + cuerpo + "</s:Body></s:Envelope>";
        }
    }
}
