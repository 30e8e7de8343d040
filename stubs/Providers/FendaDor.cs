// Stand-in for the FendaDor ws_edp ASMX service (test and production servers, each with its own store): DocumentoXml
// receives an SRI voucher, ConsultaAutXml answers its authorisation by access key. Both answer "code;message;detail".
using System;
using System.Collections.Generic;
using System.Net;

namespace Providers
{
    public class FendaDor : IProveedor
    {
        private readonly Dictionary<string, Dictionary<string, Comprobante>> servidores = new Dictionary<string, Dictionary<string, Comprobante>>();

        public void Registrar(Rutas rutas)
        {
            rutas.Agregar("POST", "/fendador/*", WsEdp);
        }

        private void WsEdp(Peticion p, HttpListenerResponse r)
        {
            Dictionary<string, Comprobante> recibidos;
            if (!servidores.TryGetValue(p.Ruta, out recibidos)) servidores[p.Ruta] = recibidos = new Dictionary<string, Comprobante>();
            var operacion = Ecuador.Operacion(p.Cuerpo);
            string resultado;
            if (operacion.LocalName == "DocumentoXml")
            {
                try
                {
                    Comprobante c = Ecuador.Leer(Ecuador.Parametro(operacion, "xml") ?? "");
                    if (recibidos.ContainsKey(c.Clave)) throw new ArgumentException("CLAVE ACCESO REGISTRADA " + c.Clave);
                    recibidos[c.Clave] = c;
                    resultado = "0;RECIBIDA;" + c.Clave;
                }
                catch (ArgumentException ex)
                {
                    resultado = "1;DEVUELTA;" + ex.Message.Replace(";", ",");
                }
            }
            else
            {
                Comprobante c;
                string claveAcceso = Ecuador.Parametro(operacion, "claveAcceso") ?? "";
                if (recibidos.TryGetValue(claveAcceso, out c))
                {
                    c.Autorizar();
                    resultado = "0;" + c.Estado + " " + c.Fecha.Value.ToString("s") + ";" + c.Clave;
                }
                else
                    resultado = "1;NO EXISTE;CLAVE ACCESO NO REGISTRADA " + claveAcceso.Replace(";", ",");
            }
            Ecuador.Responder(r, "<" + operacion.LocalName + "Response xmlns=\"http://tempuri.org/\"><" + operacion.LocalName + "Result>" +
                                 Ecuador.Escapar(resultado) + "</" + operacion.LocalName + "Result></" + operacion.LocalName + "Response>");
        }
    }
}
