// Stand-in for the Sinergia SS Ecuador WCF service ServicioFF (test and production servers, each with its own store):
// recepcionComprobante receives an SRI voucher, consultarComprobante answers its state by type and access key. Both check
// the user's credentials (sinergiass.usuario / sinergiass.clave, RUC of the voucher) and answer a "<root>...</root>" text.
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;

namespace Providers
{
    public class Sinergiass : IProveedor
    {
        private readonly Dictionary<string, Dictionary<string, Comprobante>> servidores = new Dictionary<string, Dictionary<string, Comprobante>>();
        private string usuario, clave;

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor("sinergiass.usuario", "demo");
            clave = rutas.Valor("sinergiass.clave", "demo");
            rutas.Agregar("POST", "/sinergiass/*", ServicioFF);
        }

        private void ServicioFF(Peticion p, HttpListenerResponse r)
        {
            Dictionary<string, Comprobante> recibidos;
            if (!servidores.TryGetValue(p.Ruta, out recibidos)) servidores[p.Ruta] = recibidos = new Dictionary<string, Comprobante>();
            XmlElement operacion = Ecuador.Operacion(p.Cuerpo);
            string ruc = Ecuador.Parametro(operacion, "rucCliente");
            string root;
            try
            {
                if (Ecuador.Parametro(operacion, "nombreUsuario") != usuario || Ecuador.Parametro(operacion, "clave") != clave)
                    throw new ArgumentException("Usuario o clave incorrectos");
                Comprobante c;
                if (operacion.LocalName == "recepcionComprobante")
                {
                    c = Ecuador.Leer(Ecuador.Parametro(operacion, "xml") ?? "");
                    if (c.Ruc != ruc) throw new ArgumentException("El comprobante no pertenece al RUC " + ruc);
                    if (recibidos.ContainsKey(c.Clave)) throw new ArgumentException("Clave de acceso ya registrada: " + c.Clave);
                    recibidos[c.Clave] = c;
                }
                else if (!recibidos.TryGetValue(Ecuador.Parametro(operacion, "claveAcceso") ?? "", out c) || c.Ruc != ruc ||
                         CodigoDocumento(c.Clave) != Ecuador.Parametro(operacion, "tipoComprobante"))
                    throw new ArgumentException("No existe el comprobante " + Ecuador.Parametro(operacion, "tipoComprobante") + " " + Ecuador.Parametro(operacion, "claveAcceso"));
                else
                    c.Autorizar();
                root = "<estado>" + c.Estado + "</estado><claveAcceso>" + c.Clave + "</claveAcceso><numeroComprobante>" + c.Numero + "</numeroComprobante>" +
                       (c.Fecha == null ? "" : "<numeroAutorizacion>" + c.Clave + "</numeroAutorizacion><fechaAutorizacion>" + c.Fecha.Value.ToString("s") + "</fechaAutorizacion>");
            }
            catch (ArgumentException ex)
            {
                root = "<estado>ERROR</estado><mensaje>" + Ecuador.Escapar(ex.Message) + "</mensaje>";
            }
            Ecuador.Responder(r, "<" + operacion.LocalName + "Response xmlns=\"http://tempuri.org/\"><" + operacion.LocalName + "Result>" +
                                 Ecuador.Escapar("<root>" + root + "</root>") + "</" + operacion.LocalName + "Result></" + operacion.LocalName + "Response>");
        }

        /// <summary>The SRI document code (01 factura, 04 nota de crédito, ...) held in the access key.</summary>
        private static string CodigoDocumento(string claveAcceso)
        {
            return claveAcceso.Substring(8, 2);
        }
    }
}
