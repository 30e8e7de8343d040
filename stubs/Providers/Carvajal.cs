// Stand-in for the Carvajal Colombia invoice SOAP service (006_TellaVo ProcesarPeticiones_Carvajal, Carvajal_Enable=1) at
// /carvajal/invoiceService, and, through the class Nortetec, for the Nortetec gateway in front of it (ProcesarPeticiones_Nortetec,
// Carvajal_Enable=0) at /nortetec/invoiceService. Namespace http://invoice.carvajal.com/invoiceService/, children unqualified:
//   UploadRequest {fileName, fileData (base64 of a UBL Invoice/CreditNote/DebitNote), companyId, accountId} -> {status, transactionId}
//   DocumentStatusRequest {companyId, accountId, transactionId} -> {processStatus, processName, businessStatus,
//                          governmentResponseCode, governmentResponseDescription | messageType, errorMessage}
//   DownloadRequest {companyId, accountId, documentType (FV, NC, ND), documentNumber, resourceType DIAN_RESULT}
//                          -> {downloadData: base64 of the DIAN ApplicationResponse} or {statusCode, reasonPhrase, errorMessage}
// Carvajal checks the WS-Security UsernameToken and answers multipart/related (the envelope as the first part); a refusal is a
// SOAP fault (HTTP 500) with {statusCode, reasonPhrase, errorMessage}. Nortetec checks HTTP Basic (401 otherwise) and answers
// the bare envelope. The DIAN result is computed from the UBL: the issuer's NIT, the ID and a yyyy-MM-dd IssueDate are required.
// Credentials: carvajal.usuario / carvajal.clave and nortetec.usuario / nortetec.clave (default demo / demo123).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Providers
{
    public class Carvajal : IProveedor
    {
        private class Documento
        {
            public string Cuenta, TransaccionId, Tipo, Numero;
            public List<string> Errores;
        }

        private const string Ns = "http://invoice.carvajal.com/invoiceService/", Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private readonly string prefijo, nombre;
        protected string usuario, clave;
        private readonly List<Documento> documentos = new List<Documento>();

        public Carvajal() : this("/carvajal", "carvajal") { }

        protected Carvajal(string prefijo, string nombre)
        {
            this.prefijo = prefijo;
            this.nombre = nombre;
        }

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor(nombre + ".usuario", "demo");
            clave = rutas.Valor(nombre + ".clave", "demo123");
            rutas.Agregar("POST", prefijo + "/invoiceService", Servicio);
        }

        #region Mensajes
        /// <summary>Sends the envelope holding CUERPO: Carvajal as the first part of a multipart/related reply.</summary>
        protected virtual void Enviar(HttpListenerResponse r, int estado, XElement cuerpo)
        {
            string limite = "uuid:" + Guid.NewGuid(), raiz = "<root.message@cxf.apache.org>";
            string texto = "--" + limite + "\r\nContent-Type: application/xop+xml; charset=UTF-8; type=\"text/xml\"\r\nContent-Transfer-Encoding: binary\r\n" +
                           "Content-ID: " + raiz + "\r\n\r\n" + Sobre(cuerpo) + "\r\n--" + limite + "--\r\n";
            Rutas.Responder(r, estado, "multipart/related; type=\"application/xop+xml\"; boundary=\"" + limite + "\"; start=\"" + raiz + "\"; start-info=\"text/xml\"", texto);
        }

        protected static string Sobre(XElement cuerpo)
        {
            XNamespace soap = Soap;
            return new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(soap + "Body", cuerpo)).ToString(SaveOptions.DisableFormatting);
        }

        private static XElement Respuesta(string operacion, params object[] campos)
        {
            XNamespace ns = Ns;
            return new XElement(ns + operacion, new XAttribute(XNamespace.Xmlns + "ns2", Ns), campos);
        }

        private void Falla(HttpListenerResponse r, int codigo, string etapa, string mensaje)
        {
            XNamespace soap = Soap;
            Enviar(r, 500, new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", mensaje),
                new XElement("detail", Respuesta("InvoiceServiceFault", new XElement("statusCode", codigo), new XElement("reasonPhrase", etapa), new XElement("errorMessage", mensaje)))));
        }

        /// <summary>Whether the request carries this service's credentials; when not, the refusal has been sent.</summary>
        protected virtual bool Autenticado(Peticion p, XmlDocument sobre, HttpListenerResponse r)
        {
            var ns = new XmlNamespaceManager(sobre.NameTable);
            ns.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            XmlNode token = sobre.SelectSingleNode("//wsse:Security/wsse:UsernameToken", ns);
            if (token != null && token.SelectSingleNode("wsse:Username", ns)?.InnerText == usuario && token.SelectSingleNode("wsse:Password", ns)?.InnerText == clave)
                return true;
            Falla(r, 401, "RECEPTION", "Usuario o clave invalidos");
            return false;
        }
        #endregion

        private void Servicio(Peticion p, HttpListenerResponse r)
        {
            var sobre = new XmlDocument();
            try { sobre.LoadXml(p.Cuerpo); }
            catch (XmlException) { Falla(r, 400, "RECEPTION", "El mensaje no es un XML valido"); return; }
            if (!Autenticado(p, sobre, r))
                return;
            var ns = new XmlNamespaceManager(sobre.NameTable);
            ns.AddNamespace("s", Soap);
            XmlNode operacion = sobre.SelectSingleNode("/s:Envelope/s:Body/*", ns);
            Func<string, string> campo = nombreCampo => operacion?.SelectSingleNode(nombreCampo)?.InnerText.Trim() ?? "";
            string cuenta = campo("companyId") + "|" + campo("accountId");
            if (campo("companyId") == "" || campo("accountId") == "")
                Falla(r, 400, "RECEPTION", "companyId y accountId son requeridos");
            else if (operacion.LocalName == "UploadRequest" && operacion.NamespaceURI == Ns)
                Cargar(r, cuenta, campo("fileData"));
            else if (operacion.LocalName == "DocumentStatusRequest" && operacion.NamespaceURI == Ns)
                Estado(r, documentos.FirstOrDefault(d => d.Cuenta == cuenta && d.TransaccionId == campo("transactionId")));
            else if (operacion.LocalName == "DownloadRequest" && operacion.NamespaceURI == Ns)
                Descargar(r, campo("resourceType"), documentos.FirstOrDefault(d => d.Cuenta == cuenta && d.Tipo == campo("documentType") && d.Numero == campo("documentNumber")));
            else
                Falla(r, 400, "RECEPTION", "Operacion no soportada");
        }

        private void Cargar(HttpListenerResponse r, string cuenta, string datos)
        {
            XDocument ubl;
            try { ubl = XDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(datos))); }
            catch (Exception ex) when (ex is FormatException || ex is XmlException)
            {
                Falla(r, 400, "RECEPTION", "fileData no es un XML en base64 valido");
                return;
            }
            string tipo = ubl.Root.Name.LocalName == "Invoice" ? "FV" : ubl.Root.Name.LocalName == "CreditNote" ? "NC" : ubl.Root.Name.LocalName == "DebitNote" ? "ND" : null;
            Func<string, string> valor = n => (string)ubl.Root.Descendants(XName.Get(n, Cbc)).FirstOrDefault() ?? "";
            string numero = (string)ubl.Root.Element(XName.Get("ID", Cbc)) ?? "";
            if (tipo == null)
            {
                Falla(r, 400, "TRANSFORMATION", "Tipo de documento no soportado: " + ubl.Root.Name.LocalName);
                return;
            }
            if (documentos.Any(d => d.Cuenta == cuenta && d.Tipo == tipo && d.Numero == numero))
            {
                Falla(r, 409, "RECEPTION", "El documento " + tipo + " " + numero + " ya fue recibido");
                return;
            }
            DateTime fecha;
            var errores = new List<string>();
            if (valor("CompanyID") == "") errores.Add("FAJ21: El NIT del emisor es requerido");
            if (numero == "") errores.Add("FAD05: El numero del documento es requerido");
            if (!DateTime.TryParseExact(valor("IssueDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                errores.Add("FAD09: La fecha del documento no es valida");
            var documento = new Documento { Cuenta = cuenta, Tipo = tipo, Numero = numero, Errores = errores, TransaccionId = Guid.NewGuid().ToString() };
            documentos.Add(documento);
            Enviar(r, 200, Respuesta("UploadResponse", new XElement("status", "OK"), new XElement("transactionId", documento.TransaccionId)));
        }

        private void Estado(HttpListenerResponse r, Documento d)
        {
            if (d == null)
                Falla(r, 404, "CLIENT_ERROR", "La transaccion no existe");
            else if (d.Errores.Count == 0)
                Enviar(r, 200, Respuesta("DocumentStatusResponse", new XElement("processStatus", "OK"), new XElement("processName", "DOCUMENT_PROCESSED"),
                    new XElement("businessStatus", "DOCUMENT_PROCESSED"), new XElement("governmentResponseCode", "00"), new XElement("governmentResponseDescription", "Procesado Correctamente")));
            else
                Enviar(r, 200, Respuesta("DocumentStatusResponse", new XElement("processStatus", "FAIL"), new XElement("processName", "RESPONSE_GOVERNMENT"),
                    new XElement("businessStatus", "RESPONSE_GOVERNMENT"), new XElement("messageType", "ERROR"), new XElement("errorMessage", string.Join("; ", d.Errores))));
        }

        private void Descargar(HttpListenerResponse r, string recurso, Documento d)
        {
            if (d == null || recurso != "DIAN_RESULT")
            {
                Enviar(r, 200, Respuesta("DownloadResponse", new XElement("statusCode", 404), new XElement("reasonPhrase", "CLIENT_ERROR"),
                    new XElement("errorMessage", "El recurso solicitado no ha sido encontrado.")));
                return;
            }
            XNamespace ar = "urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2", cbc = Cbc, dian = "http://schemas.datacontract.org/2004/07/DianResponse",
                c = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
            bool valido = d.Errores.Count == 0;
            var resultado = new XElement(ar + "ApplicationResponse",
                new XAttribute(XNamespace.Xmlns + "cbc", Cbc), new XAttribute(XNamespace.Xmlns + "d", dian), new XAttribute(XNamespace.Xmlns + "c", c),
                new XElement(dian + "ResponseCode", valido ? "00" : "99"), new XElement(cbc + "ID", d.Numero),
                new XElement(cbc + "ResponseCode", valido ? "OK" : "REJECTED"), new XElement(cbc + "StatusDescription", valido ? "Procesado Correctamente" : "Documento con errores"),
                new XElement(dian + "ErrorMessage", d.Errores.Select(e => new XElement(c + "string", e))));
            Enviar(r, 200, Respuesta("DownloadResponse", new XElement("status", "OK"), new XElement("resourceType", recurso),
                new XElement("downloadData", Convert.ToBase64String(Encoding.UTF8.GetBytes(resultado.ToString(SaveOptions.DisableFormatting))))));
        }
    }

    /// <summary>The Nortetec gateway: the same service behind HTTP Basic, answering the bare envelope.</summary>
    public class Nortetec : Carvajal
    {
        public Nortetec() : base("/nortetec", "nortetec") { }

        protected override void Enviar(HttpListenerResponse r, int estado, XElement cuerpo)
        {
            Rutas.Responder(r, estado, "text/xml", Sobre(cuerpo));
        }

        protected override bool Autenticado(Peticion p, XmlDocument sobre, HttpListenerResponse r)
        {
            if (p.Http.Headers["Authorization"] == "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(usuario + ":" + clave)))
                return true;
            Rutas.Responder(r, 401, "text/plain", "Unauthorized");
            return false;
        }
    }
}
