// Stand-in for the MyMelneNo Costa Rica bridge (WCF IBridge, SOAP 1.1): ProcesarComprobanteCR takes a Hacienda voucher
// (FacturaElectronica, NotaCreditoElectronica, ...), checks its Clave against its NumeroConsecutivo and issuer, numbers it
// (IdComprobanteSAT) and authorises it; ConsultaCRXmlAutorizadoByID answers the stored voucher by that number. Replies
// follow the DtoResponseComprobanteCR data contract. Also holds SoapCentral, the WCF answer of the Central America WCF
// stand-ins (MyMelneNo CR, EBI Panama); their envelopes go through the helpers in Ecuador.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Xml;

namespace Providers
{
    public class MyMelneNoCR : IProveedor
    {
        private static readonly string[] Tipos = { "FacturaElectronica", "NotaDebitoElectronica", "NotaCreditoElectronica", "TiqueteElectronico",
                                                   "FacturaElectronicaCompra", "FacturaElectronicaExportacion" };
        private readonly List<XmlDocument> autorizados = new List<XmlDocument>();

        public void Registrar(Rutas rutas)
        {
            rutas.Agregar("POST", "/mymelneno-cr/*", Bridge);
        }

        private void Bridge(Peticion p, HttpListenerResponse r)
        {
            XmlElement operacion = Ecuador.Operacion(p.Cuerpo);
            string nombre = p.AccionSoap.Replace("http://tempuri.org/IBridge/", "");
            string miembros;
            if (nombre == "ProcesarComprobanteCR")
                miembros = Procesar(Ecuador.Parametro(operacion, "strRequerimiento") ?? "");
            else if (nombre == "ConsultaCRXmlAutorizadoByID")
                miembros = Consultar(Ecuador.Parametro(operacion, "IdComprobante"));
            else
                miembros = null;
            SoapCentral.ResponderWcf(r, p, nombre, "Melneno.Entidades", miembros);
        }

        private string Procesar(string requerimiento)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(requerimiento); }
            catch (XmlException ex) { return Miembro("EstadoProceso", "ErrorEstructuraXML") + Miembro("MensajeError", SecurityElement.Escape(ex.Message)); }
            if (!Tipos.Contains(doc.DocumentElement.LocalName))
                return Miembro("EstadoProceso", "ErrorEstructuraXML") + Miembro("MensajeError", "Tipo de comprobante no soportado: " + doc.DocumentElement.LocalName);
            string clave = Campo(doc, "Clave"), consecutivo = Campo(doc, "NumeroConsecutivo"), cedula = Campo(doc, "Emisor/*[local-name()='Identificacion']/*[local-name()='Numero']");
            // Clave de Hacienda: 506, ddMMyy, cedula del emisor (12), consecutivo (20), situacion (1), codigo de seguridad (8).
            string error = clave.Length != 50 || !clave.All(char.IsDigit) ? "La Clave debe tener 50 digitos"
                         : consecutivo.Length != 20 || clave.Substring(21, 20) != consecutivo ? "El NumeroConsecutivo no corresponde a la Clave"
                         : clave.Substring(9, 12) != cedula.PadLeft(12, '0') ? "La identificacion del emisor no corresponde a la Clave" : null;
            if (error != null)
                return Miembro("ClaveAcceso", clave) + Miembro("EstadoProceso", "Rechazado") + Miembro("MensajeError", error) + Miembro("numeroComprobante", consecutivo);
            int previo = autorizados.FindIndex(d => Campo(d, "Clave") == clave);
            if (previo >= 0)
                return Miembro("ClaveAcceso", clave) + Miembro("EstadoProceso", "DuplicadoMelneno") + Miembro("IdComprobanteSAT", (previo + 1).ToString()) +
                       Miembro("MensajeError", "Comprobante ya recibido") + Miembro("numeroComprobante", consecutivo);
            autorizados.Add(doc);
            return Respuesta(autorizados.Count);
        }

        private string Consultar(string id)
        {
            int numero;
            if (!int.TryParse(id, out numero) || numero < 1 || numero > autorizados.Count)
                return Miembro("EstadoProceso", "Error") + Miembro("MensajeError", "No existe el comprobante " + SecurityElement.Escape(id));
            return Respuesta(numero);
        }

        private string Respuesta(int numero)
        {
            XmlDocument doc = autorizados[numero - 1];
            return Miembro("ClaveAcceso", Campo(doc, "Clave")) + Miembro("EstadoProceso", "Autorizado") + Miembro("FechaAutorizacion", DateTime.Today.ToString("s")) +
                   Miembro("IdComprobanteSAT", numero.ToString()) + Miembro("XmlAutorizado", SecurityElement.Escape(doc.OuterXml)) +
                   Miembro("numeroComprobante", Campo(doc, "NumeroConsecutivo")) + Miembro("tipoComprobante", doc.DocumentElement.LocalName);
        }

        private static string Campo(XmlDocument doc, string ruta)
        {
            XmlNode nodo = doc.DocumentElement.SelectSingleNode("*[local-name()='" + ruta.Split('/')[0] + "']" + (ruta.Contains("/") ? ruta.Substring(ruta.IndexOf('/')) : ""));
            return nodo == null ? "" : nodo.InnerText.Trim();
        }

        /// <summary>One member of DtoResponseComprobanteCR (members go in the contract's alphabetical order).</summary>
        private static string Miembro(string nombre, string valor)
        {
            return "<a:" + nombre + ">" + valor + "</a:" + nombre + ">";
        }
    }

    /// <summary>The WCF answers of the Central America stand-ins (envelopes through Ecuador's helpers).</summary>
    public static class SoapCentral
    {
        /// <summary>The answer of a WCF operation whose result holds MIEMBROS (prefix a:, data contract namespace CONTRATO);
        /// null MIEMBROS: the fault of an unknown action.</summary>
        public static void ResponderWcf(HttpListenerResponse r, Peticion p, string operacion, string contrato, string miembros)
        {
            if (miembros == null)
                Ecuador.Falla(r, "Client", "The message with Action '" + p.AccionSoap + "' cannot be processed at the receiver.");
            else
                Ecuador.Responder(r, "<" + operacion + "Response xmlns=\"http://tempuri.org/\"><" + operacion + "Result xmlns:a=\"http://schemas.datacontract.org/2004/07/" + contrato + "\">" +
                                     miembros + "</" + operacion + "Result></" + operacion + "Response>");
        }
    }
}
