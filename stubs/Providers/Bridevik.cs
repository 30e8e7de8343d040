// Stand-in for the BRIDEVIK UBL REST service (ESTANDAR UBL + BRIDEVIK): POST of a UBL 2.1 invoice, checked (number,
// parties, lines against LineExtensionAmount, payable amount against lines plus taxes), given its CUFE (SHA-384 of its
// number, date, amounts, parties and the technical key bridevik.clavetecnica) and stored; answered in JSON (cufe,
// documento, qrdata, applicationResponse), or with ErrorMessage and validaciones when it is refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace Providers
{
    public class Bridevik : IProveedor
    {
        /// <summary>
        /// Received documents are remembered only in memory of this instance, so the check against
        /// duplicates (rule 90) forgets them when the process restarts, unlike the real service.
        /// </summary>
        private readonly Dictionary<string, string> recibidos = new Dictionary<string, string>();
        private string claveTecnica;

        public void Registrar(Rutas rutas)
        {
            claveTecnica = rutas.Valor("bridevik.clavetecnica", "clave-tecnica");
            rutas.Agregar("POST", "/bridevik/api/documento", Documento);
        }

        private void Documento(Peticion p, HttpListenerResponse r)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(p.Cuerpo); }
            catch (XmlException ex)
            {
                Rutas.Responder(r, 400, "application/json", new JObject { { "Message", "The request is invalid." }, { "ExceptionMessage", ex.Message } }.ToString());
                return;
            }
            Func<string, string> campo = ruta => (doc.DocumentElement.SelectSingleNode(string.Join("/", ruta.Split('/').Select(n => "*[local-name()='" + n + "']"))) ?? doc.CreateElement("x")).InnerText.Trim();
            Func<string, decimal> monto = ruta => { decimal m; return decimal.TryParse(campo(ruta), NumberStyles.Number, CultureInfo.InvariantCulture, out m) ? m : 0; };
            string numero = campo("ID"), emisor = campo("AccountingSupplierParty/Party/PartyTaxScheme/CompanyID"), adquiriente = campo("AccountingCustomerParty/Party/PartyTaxScheme/CompanyID");
            decimal lineas = doc.DocumentElement.SelectNodes("*[local-name()='InvoiceLine']/*[local-name()='LineExtensionAmount']").Cast<XmlNode>()
                                .Sum(n => decimal.Parse(n.InnerText, CultureInfo.InvariantCulture));
            var validaciones = new List<string>();
            if (doc.DocumentElement.LocalName != "Invoice") validaciones.Add("Regla FAD01: el documento no es un Invoice UBL 2.1");
            if (numero == "") validaciones.Add("Regla FAD06: falta el numero del documento (cbc:ID)");
            if (emisor == "" || adquiriente == "") validaciones.Add("Regla FAJ/FAK: falta el NIT del emisor o del adquiriente");
            if (lineas != monto("LegalMonetaryTotal/LineExtensionAmount"))
                validaciones.Add("Regla FAU02: LineExtensionAmount no corresponde a la suma de las lineas (" + lineas.ToString(CultureInfo.InvariantCulture) + ")");
            if (monto("LegalMonetaryTotal/PayableAmount") != monto("LegalMonetaryTotal/LineExtensionAmount") + monto("TaxTotal/TaxAmount"))
                validaciones.Add("Regla FAU14: PayableAmount no corresponde a LineExtensionAmount mas TaxAmount");
            if (validaciones.Count == 0 && recibidos.ContainsKey(emisor + "|" + numero))
                validaciones.Add("Regla 90: documento " + numero + " procesado anteriormente con CUFE " + recibidos[emisor + "|" + numero]);
            if (validaciones.Count > 0)
            {
                Rutas.Responder(r, 400, "application/json", new JObject { { "codigo", "99" }, { "mensaje", "Documento rechazado" }, { "ErrorMessage", "Documento con errores de validacion" },
                                                                          { "validaciones", new JArray(validaciones) } }.ToString());
                return;
            }
            string cadena = numero + campo("IssueDate") + campo("IssueTime") + campo("LegalMonetaryTotal/LineExtensionAmount") + "01" + campo("TaxTotal/TaxAmount") +
                            campo("LegalMonetaryTotal/PayableAmount") + emisor + adquiriente + claveTecnica + campo("ProfileExecutionID");
            string cufe;
            using (var sha = SHA384.Create())
                cufe = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(cadena)).Select(b => b.ToString("x2")));
            recibidos[emisor + "|" + numero] = cufe;
            // This ApplicationResponse is a fixed text built here, always with ResponseCode 02 and
            // the computed CUFE; no tax authority is contacted.
            string respuesta = "<ApplicationResponse><cbc:UUID xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">" + cufe +
                               "</cbc:UUID><ResponseCode>02</ResponseCode><Description>Documento validado por la DIAN</Description></ApplicationResponse>";
            Rutas.Responder(r, 200, "application/json", new JObject
            {
                { "codigo", "200" }, { "mensaje", "Documento " + numero + " procesado" }, { "validaciones", new JArray() }, { "cufe", cufe },
                { "documento", Convert.ToBase64String(Encoding.UTF8.GetBytes(p.Cuerpo)) }, { "applicationResponse", Convert.ToBase64String(Encoding.UTF8.GetBytes(respuesta)) },
                { "qrdata", "NumFac: " + numero + "\nFecFac: " + campo("IssueDate") + "\nNitFac: " + emisor + "\nDocAdq: " + adquiriente + "\nValTolFac: " +
                            campo("LegalMonetaryTotal/PayableAmount") + "\nCUFE: " + cufe }
            }.ToString());
        }
    }
}
