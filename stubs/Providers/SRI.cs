// Stand-in for the Ecuador tax authority's (SRI) offline web services that 006's SRI provider calls (_Code/Ecuador/SRI):
// reception (validarComprobante: the voucher in base64, signed) and authorisation (autorizacionComprobante by access key).
// Reception checks the XAdES signature (SignedXml, certificate of its KeyInfo) and the access key (49 digits, modulo-11
// check digit of Ecuador.cs, fields equal to the voucher's) and answers RECIBIDA or DEVUELTA with messages; an access key already
// received is DEVUELTA. Authorisation answers AUTORIZADO (number, date, the voucher) for a received key, else no voucher.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Providers
{
    public class SRI : IProveedor
    {
        private sealed class Recibido
        {
            public string Comprobante, Ambiente;
            public DateTime Fecha;
        }

        private static readonly Dictionary<string, Recibido> recibidos = new Dictionary<string, Recibido>();

        public void Registrar(Rutas rutas)
        {
            rutas.Agregar("POST", "/sri/recepcion", Recepcion);
            rutas.Agregar("POST", "/sri/autorizacion", Autorizacion);
        }

        private static string Nodo(XmlDocument xml, string nombre)
        {
            XmlNode n = xml.GetElementsByTagName(nombre).Cast<XmlNode>().FirstOrDefault();
            return n == null ? "" : n.InnerText.Trim();
        }

        private static void Recepcion(Peticion p, HttpListenerResponse r)
        {
            var mensajes = new List<string[]>();
            string clave = "";
            XmlDocument comprobante = null;
            try
            {
                var sobre = new XmlDocument();
                sobre.LoadXml(p.Cuerpo);
                comprobante = new XmlDocument { PreserveWhitespace = true };
                comprobante.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(Nodo(sobre, "xml"))));
                clave = Nodo(comprobante, "claveAcceso");
            }
            catch (Exception ex)
            {
                mensajes.Add(new[] { "35", "ARCHIVO NO CUMPLE ESTRUCTURA XML", ex.Message });
            }

            if (mensajes.Count == 0)
            {
                var firma = (XmlElement)comprobante.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Cast<XmlNode>().FirstOrDefault();
                bool valida = false;
                if (firma != null)
                {
                    var verificador = new SignedXml(comprobante);
                    verificador.LoadXml(firma);
                    X509Certificate2 cert = verificador.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                    valida = cert != null && verificador.CheckSignature(cert, true);
                }
                if (!valida)
                    mensajes.Add(new[] { "39", "FIRMA INVALIDA", firma == null ? "El comprobante no tiene firma electronica" : "La firma no corresponde al comprobante" });

                DateTime fecha;
                DateTime.TryParseExact(Nodo(comprobante, "fechaEmision"), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha);
                string esperada = fecha.ToString("ddMMyyyy") + Nodo(comprobante, "codDoc") + Nodo(comprobante, "ruc") + Nodo(comprobante, "ambiente") +
                                  Nodo(comprobante, "estab") + Nodo(comprobante, "ptoEmi") + Nodo(comprobante, "secuencial");
                if (clave.Length != 49 || !clave.All(char.IsDigit) || !clave.StartsWith(esperada) ||
                    clave.Substring(47, 1) != Nodo(comprobante, "tipoEmision") || Ecuador.Digito(clave.Substring(0, 48)) != clave.Substring(48))
                    mensajes.Add(new[] { "35", "ARCHIVO NO CUMPLE ESTRUCTURA XML", "Clave de acceso no valida: " + clave });
                else if (recibidos.ContainsKey(clave))
                    mensajes.Add(new[] { "43", "CLAVE ACCESO REGISTRADA", clave });
            }

            if (mensajes.Count == 0)
                recibidos[clave] = new Recibido { Comprobante = comprobante.OuterXml, Ambiente = Nodo(comprobante, "ambiente") == "2" ? "PRODUCCION" : "PRUEBAS" };

            string cuerpo = "<ns2:validarComprobanteResponse xmlns:ns2=\"http://ec.gob.sri.ws.recepcion\"><RespuestaRecepcionComprobante><estado>" +
                            (mensajes.Count == 0 ? "RECIBIDA" : "DEVUELTA") + "</estado><comprobantes>" +
                            (mensajes.Count == 0 ? "" : "<comprobante><claveAcceso>" + Ecuador.Escapar(clave) + "</claveAcceso><mensajes>" + Mensajes(mensajes) + "</mensajes></comprobante>") +
                            "</comprobantes></RespuestaRecepcionComprobante></ns2:validarComprobanteResponse>";
            Ecuador.Responder(r, cuerpo);
        }

        private static void Autorizacion(Peticion p, HttpListenerResponse r)
        {
            var sobre = new XmlDocument();
            sobre.LoadXml(p.Cuerpo);
            string clave = Nodo(sobre, "claveAccesoComprobante");
            Recibido recibido;
            string autorizaciones = "";
            if (recibidos.TryGetValue(clave, out recibido))
            {
                if (recibido.Fecha == DateTime.MinValue) recibido.Fecha = DateTime.Now;
                autorizaciones = "<autorizacion><estado>AUTORIZADO</estado><numeroAutorizacion>" + clave + "</numeroAutorizacion><fechaAutorizacion>" +
                                 recibido.Fecha.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz") + "</fechaAutorizacion><ambiente>" + recibido.Ambiente +
                                 "</ambiente><comprobante><![CDATA[" + recibido.Comprobante + "]]></comprobante><mensajes/></autorizacion>";
            }
            string cuerpo = "<ns2:autorizacionComprobanteResponse xmlns:ns2=\"http://ec.gob.sri.ws.autorizacion\"><RespuestaAutorizacionComprobante><claveAccesoConsultada>" +
                            Ecuador.Escapar(clave) + "</claveAccesoConsultada><numeroComprobantes>" + (autorizaciones == "" ? 0 : 1) +
                            "</numeroComprobantes><autorizaciones>" + autorizaciones + "</autorizaciones></RespuestaAutorizacionComprobante></ns2:autorizacionComprobanteResponse>";
            Ecuador.Responder(r, cuerpo);
        }

        private static string Mensajes(IEnumerable<string[]> mensajes)
        {
            return string.Concat(mensajes.Select(m => "<mensaje><identificador>" + m[0] + "</identificador><mensaje>" + m[1] + "</mensaje><informacionAdicional>" +
                                                      Ecuador.Escapar(m[2]) + "</informacionAdicional><tipo>ERROR</tipo></mensaje>"));
        }
    }
}
