// Stand-in for the Telefonica Ecuador e-billing test services (document/literal SOAP, empty SOAPAction):
// ReceiveDocVoucher.ebilling receives an SRI voucher (bytes) and WSImpl.getAuthorizedDocuments lists the authorised ones
// of a RUC. Both check user and password (telefonica.usuario / telefonica.clave) and answer a SOAP fault when they are wrong.
// Every reply carries a SOAP Header (the transaction number): the service's message inspector reads the Body as the
// envelope's second child.
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;

namespace Providers
{
    public class Telefonica : IProveedor
    {
        private readonly List<Comprobante> recibidos = new List<Comprobante>();
        private string usuario, clave;
        private int transacciones;

        /// <summary>The header entry of each reply: the number of the transaction.</summary>
        private string Cabecera()
        {
            return "<h:transaccion xmlns:h=\"http://tempuri.org/\">" + ++transacciones + "</h:transaccion>";
        }

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor("telefonica.usuario", "demo");
            clave = rutas.Valor("telefonica.clave", "demo");
            rutas.Agregar("POST", "/telefonica/pruebas/ReceiveDocVoucher", Ebilling);
            rutas.Agregar("POST", "/telefonica/pruebas/WSImpl", DocumentosAutorizados);
        }

        private bool Autenticado(XmlElement operacion, HttpListenerResponse r)
        {
            if (Ecuador.Parametro(operacion, "user") == usuario && Ecuador.Parametro(operacion, "password") == clave) return true;
            Ecuador.Falla(r, "Client", "Usuario o password incorrectos", Cabecera());
            return false;
        }

        private void Ebilling(Peticion p, HttpListenerResponse r)
        {
            XmlElement operacion = Ecuador.Operacion(p.Cuerpo);
            if (!Autenticado(operacion, r)) return;
            string respuesta;
            try
            {
                Comprobante c = Ecuador.Leer(Encoding.UTF8.GetString(Convert.FromBase64String(Ecuador.Parametro(operacion, "xml") ?? "")));
                if (recibidos.Any(x => x.Clave == c.Clave)) throw new ArgumentException("CLAVE ACCESO REGISTRADA: " + c.Clave);
                recibidos.Add(c);
                respuesta = "<respuesta><estado>RECIBIDA</estado><claveAcceso>" + c.Clave + "</claveAcceso><archivo>" +
                            Ecuador.Escapar(Ecuador.Parametro(operacion, "fileName")) + "</archivo></respuesta>";
            }
            catch (ArgumentException ex)
            {
                respuesta = "<respuesta><estado>DEVUELTA</estado><mensaje>" + Ecuador.Escapar(ex.Message) + "</mensaje></respuesta>";
            }
            Ecuador.Responder(r, "<ebillingResponse xmlns=\"http://tempuri.org/\"><ebillingResult>" + Ecuador.Escapar(respuesta) + "</ebillingResult></ebillingResponse>", Cabecera());
        }

        private void DocumentosAutorizados(Peticion p, HttpListenerResponse r)
        {
            XmlElement operacion = Ecuador.Operacion(p.Cuerpo);
            if (!Autenticado(operacion, r)) return;
            Func<string, string> filtro = n => Ecuador.Parametro(operacion, n) ?? "";
            var documentos = new StringBuilder();
            foreach (Comprobante c in recibidos.Where(x => x.Ruc == filtro("ruc") && (filtro("accessCode") == "" || x.Clave == filtro("accessCode")) &&
                                                           (filtro("documentId") == "" || x.Numero == filtro("documentId")) &&
                                                           (filtro("documentType") == "" || x.Clave.Substring(8, 2) == filtro("documentType"))))
            {
                c.Autorizar();
                documentos.Append("<document><accessCode>" + c.Clave + "</accessCode><documentId>" + c.Numero + "</documentId><authorizationNumber>" + c.Clave +
                                  "</authorizationNumber><authorizationDate>" + c.Fecha.Value.ToString("s") + "</authorizationDate><state>" + c.Estado + "</state></document>");
            }
            Ecuador.Responder(r, "<getAuthorizedDocumentsResponse xmlns=\"http://tempuri.org/\"><getAuthorizedDocumentsResult><documents>" + documentos +
                                 "</documents></getAuthorizedDocumentsResult></getAuthorizedDocumentsResponse>", Cabecera());
        }
    }
}
