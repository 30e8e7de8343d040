// Stand-in for the DataExpress Ecuador ASMX services: XdServicePruebas.recibeInfoXML (receives an SRI voucher for a RUC)
// and wsValidar.validarComprobante (its state by access key). Replies are the XML element the proxies read (XElement).
using System;
using System.Collections.Generic;
using System.Net;

namespace Providers
{
    public class DataExpressEcuador : IProveedor
    {
        private readonly Dictionary<string, Comprobante> recibidos = new Dictionary<string, Comprobante>();

        public void Registrar(Rutas rutas)
        {
            rutas.Agregar("POST", "/dataexpress-ec/pruebas/XdServicePruebas.asmx", RecibeInfoXml);
            rutas.Agregar("POST", "/dataexpress-ec/produccion/XdServicePruebas.asmx", RecibeInfoXml);
            rutas.Agregar("POST", "/dataexpress-ec/wsValidar.asmx", ValidarComprobante);
        }

        private void RecibeInfoXml(Peticion p, HttpListenerResponse r)
        {
            var operacion = Ecuador.Operacion(p.Cuerpo);
            string ruc = Ecuador.Parametro(operacion, "ruc");
            string respuesta;
            try
            {
                Comprobante c = Ecuador.Leer(Ecuador.Parametro(operacion, "xml") ?? "");
                if (c.Ruc != ruc) throw new ArgumentException("EL RUC " + ruc + " NO CORRESPONDE AL EMISOR DEL COMPROBANTE " + c.Ruc);
                if (recibidos.ContainsKey(c.Clave)) throw new ArgumentException("CLAVE ACCESO REGISTRADA: " + c.Clave);
                recibidos[c.Clave] = c;
                respuesta = "<respuesta xmlns=\"\"><estado>RECIBIDA</estado><claveAcceso>" + c.Clave + "</claveAcceso><comprobante>" + c.Numero + "</comprobante></respuesta>";
            }
            catch (ArgumentException ex)
            {
                respuesta = "<respuesta xmlns=\"\"><estado>DEVUELTA</estado><mensaje>" + Ecuador.Escapar(ex.Message) + "</mensaje></respuesta>";
            }
            Ecuador.Responder(r, "<recibeInfoXMLResponse xmlns=\"http://tempuri.org/\"><recibeInfoXMLResult>" + respuesta + "</recibeInfoXMLResult></recibeInfoXMLResponse>");
        }

        private void ValidarComprobante(Peticion p, HttpListenerResponse r)
        {
            var operacion = Ecuador.Operacion(p.Cuerpo);
            string clave = Ecuador.Parametro(operacion, "claveAcceso") ?? "";
            Comprobante c;
            string respuesta;
            if (recibidos.TryGetValue(clave, out c) && c.Ruc == Ecuador.Parametro(operacion, "ruc"))
            {
                c.Autorizar();
                respuesta = "<respuesta xmlns=\"\"><estado>" + c.Estado + "</estado><claveAcceso>" + c.Clave + "</claveAcceso><numeroAutorizacion>" + c.Clave +
                            "</numeroAutorizacion><fechaAutorizacion>" + c.Fecha.Value.ToString("dd/MM/yyyy HH:mm:ss") + "</fechaAutorizacion></respuesta>";
            }
            else
                respuesta = "<respuesta xmlns=\"\"><estado>NO EXISTE</estado><mensaje>" + Ecuador.Escapar("CLAVE ACCESO NO REGISTRADA: " + clave) + "</mensaje></respuesta>";
            Ecuador.Responder(r, "<validarComprobanteResponse xmlns=\"http://tempuri.org/\"><validarComprobanteResult>" + respuesta + "</validarComprobanteResult></validarComprobanteResponse>");
        }
    }
}
