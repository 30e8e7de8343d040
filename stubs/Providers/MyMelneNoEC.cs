// Stand-in for the MyMelneNo Ecuador bridge (WCF IBridge, SOAP 1.1): ProcesarComprobante takes an SRI voucher, numbers it
// (IdComprobante) and gives it its access key; ConsultaXmlAutorizadoByID answers its state and, once authorised, the
// authorised XML. Replies follow the DtoResponseComprobante data contract.
using System;
using System.Collections.Generic;
using System.Net;

namespace Providers
{
    public class MyMelneNoEC : IProveedor
    {
        private const string Accion = "http://tempuri.org/IBridge/";
        private readonly List<Comprobante> recibidos = new List<Comprobante>();
        private static readonly Dictionary<string, string> Tipos = new Dictionary<string, string>
        {
            { "01", "Factura" }, { "04", "NotaCredito" }, { "05", "NotaDebito" }, { "06", "GuiaRemision" }, { "07", "ComprobanteRetencion" }
        };

        public void Registrar(Rutas rutas)
        {
            rutas.Agregar("POST", "/mymelneno-ec/*", Bridge);
        }

        private void Bridge(Peticion p, HttpListenerResponse r)
        {
            var operacion = Ecuador.Operacion(p.Cuerpo);
            string nombre = p.AccionSoap.Replace(Accion, "");
            if (nombre == "ProcesarComprobante")
                Responder(r, nombre, Procesar(Ecuador.Parametro(operacion, "strRequerimiento") ?? ""));
            else if (nombre == "ConsultaXmlAutorizadoByID")
                Responder(r, nombre, Consultar(Ecuador.Parametro(operacion, "IdComprobante")));
            else
                Ecuador.Falla(r, "Client", "The message with Action '" + p.AccionSoap + "' cannot be processed at the receiver.");
        }

        private string Procesar(string requerimiento)
        {
            Comprobante c;
            try
            {
                c = Ecuador.Leer(requerimiento);
            }
            catch (ArgumentException ex)
            {
                return Miembro("EstadoProceso", "ErrorEstructuraXML") + Miembro("MensajeError", Ecuador.Escapar(ex.Message));
            }
            Comprobante previo = recibidos.Find(x => x.Clave == c.Clave);
            if (previo != null)
                return Miembro("ClaveAcceso", c.Clave) + Miembro("EstadoProceso", "DuplicadoMelneno") + Miembro("IdComprobante", (recibidos.IndexOf(previo) + 1).ToString()) +
                       Miembro("MensajeError", "Comprobante ya recibido") + Miembro("numeroComprobante", c.Numero);
            recibidos.Add(c);
            return Miembro("ClaveAcceso", c.Clave) + Miembro("EstadoProceso", "RecibidoMyMelneno") + Miembro("IdComprobante", recibidos.Count.ToString()) +
                   Miembro("numeroComprobante", c.Numero) + Tipo(c);
        }

        private string Consultar(string id)
        {
            decimal numero;
            if (!decimal.TryParse(id, out numero) || numero < 1 || numero > recibidos.Count)
                return Miembro("EstadoProceso", "Error") + Miembro("MensajeError", "No existe el comprobante " + Ecuador.Escapar(id));
            Comprobante c = recibidos[(int)numero - 1];
            c.Autorizar();
            string autorizado = "<autorizacion><estado>AUTORIZADO</estado><numeroAutorizacion>" + c.Clave + "</numeroAutorizacion><fechaAutorizacion>" +
                                c.Fecha.Value.ToString("s") + "</fechaAutorizacion><comprobante><![CDATA[" + c.Xml + "]]></comprobante></autorizacion>";
            return Miembro("ClaveAcceso", c.Clave) + Miembro("EstadoProceso", "Autorizado") + Miembro("FechaAutorizacion", c.Fecha.Value.ToString("s")) +
                   Miembro("IdComprobante", id) + Miembro("XmlAutorizado", Ecuador.Escapar(autorizado)) + Miembro("numeroComprobante", c.Numero) + Tipo(c);
        }

        /// <summary>tipoComprobante (EnumTipoDocumentoSRI) from the document code held in the access key.</summary>
        private static string Tipo(Comprobante c)
        {
            string tipo;
            return Tipos.TryGetValue(c.Clave.Substring(8, 2), out tipo) ? Miembro("tipoComprobante", tipo) : "";
        }

        /// <summary>One member of DtoResponseComprobante (members go in the contract's alphabetical order).</summary>
        private static string Miembro(string nombre, string valor)
        {
            return "<a:" + nombre + ">" + valor + "</a:" + nombre + ">";
        }

        private static void Responder(HttpListenerResponse r, string operacion, string miembros)
        {
            Ecuador.Responder(r, "<" + operacion + "Response xmlns=\"http://tempuri.org/\"><" + operacion + "Result xmlns:a=\"http://schemas.datacontract.org/2004/07/Melneno.Entidades\">" +
                                 miembros + "</" + operacion + "Result></" + operacion + "Response>");
        }
    }
}
