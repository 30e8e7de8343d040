// Stand-in for the EBI Panama e-invoicing service (WCF IService, SOAP 1.1): Enviar checks the company tokens, the
// customer's RUC check digits and the invoice total, and stores the document under its six identifying fields with a
// CUFE; EstadoDocumento, DescargaXML and DescargaPDF answer from the store; ConsultarRucDV computes the check digits of
// a RUC. Company tokens: ebi.token / ebi.password. Replies follow the Services.ObjComprobante.v1_0 data contracts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace Providers
{
    public class EbiPanama : IProveedor
    {
        private static readonly string[] Llave = { "codigoSucursalEmisor", "numeroDocumentoFiscal", "puntoFacturacionFiscal", "serialDispositivo", "tipoDocumento", "tipoEmision" };
        private readonly Dictionary<string, Tuple<string, string>> documentos = new Dictionary<string, Tuple<string, string>>();
        private string token, password;

        public void Registrar(Rutas rutas)
        {
            token = rutas.Valor("ebi.token", "empresa");
            password = rutas.Valor("ebi.password", "clave");
            rutas.Agregar("POST", "/ebi-panama/*", Servicio);
        }

        private void Servicio(Peticion p, HttpListenerResponse r)
        {
            XmlElement operacion = Ecuador.Operacion(p.Cuerpo);
            string nombre = p.AccionSoap.Replace("http://tempuri.org/IService/", ""), miembros;
            if (Ecuador.Parametro(operacion, "tokenEmpresa") != token || Ecuador.Parametro(operacion, "tokenPassword") != password)
                miembros = Resultado("error", "Token de empresa o clave invalidos");
            else if (nombre == "Enviar")
                miembros = Enviar(operacion);
            else if (nombre == "ConsultarRucDV")
                miembros = ConsultarRucDV(Ecuador.Parametro(operacion, "tipoRuc"), Ecuador.Parametro(operacion, "ruc"));
            else if (nombre == "EstadoDocumento" || nombre == "DescargaXML" || nombre == "DescargaPDF")
            {
                Tuple<string, string> documento;
                if (!documentos.TryGetValue(string.Join("|", Llave.Select(c => Ecuador.Parametro(operacion, c))), out documento))
                    miembros = Resultado("error", "Documento no encontrado");
                else if (nombre == "EstadoDocumento")
                    miembros = Miembro("cufe", documento.Item1) + Miembro("estatusDocumento", "Autorizada") + Resultado("procesado", "Documento autorizado");
                else
                    miembros = Miembro("documento", Convert.ToBase64String(nombre == "DescargaXML" ? Encoding.UTF8.GetBytes(documento.Item2) : Pdf(documento.Item1))) +
                               Resultado("procesado", "Descarga exitosa");
            }
            else
                miembros = null;
            SoapCentral.ResponderWcf(r, p, nombre, "Services.ObjComprobante.v1_0", miembros);
        }

        private string Enviar(XmlElement operacion)
        {
            XmlElement documento = (XmlElement)operacion.SelectSingleNode("*[local-name()='documento']");
            Func<string, string> campo = n => Ecuador.Parametro(documento, n) ?? "";
            string llave = string.Join("|", Llave.Select(campo));
            string tipoCliente = campo("tipoClienteFE"), dv = Dv(campo("tipoContribuyente"), campo("numeroRUC"));
            decimal total, suma = documento.SelectNodes(".//*[local-name()='valorTotal']").Cast<XmlNode>().Sum(n => decimal.Parse(n.InnerText, CultureInfo.InvariantCulture));
            if (documentos.ContainsKey(llave))
                return Resultado("error", "El documento " + llave + " ya fue enviado");
            if ((tipoCliente == "01" || tipoCliente == "03") && (dv == null || campo("digitoVerificadorRUC") != dv))
                return Resultado("error", "Digito verificador del RUC " + campo("numeroRUC") + " invalido");
            if (!decimal.TryParse(campo("totalFactura"), NumberStyles.Number, CultureInfo.InvariantCulture, out total) || total != suma)
                return Resultado("error", "totalFactura " + campo("totalFactura") + " no corresponde a la suma de los items " + suma.ToString(CultureInfo.InvariantCulture));
            string cufe = "FE" + campo("tipoDocumento") + campo("codigoSucursalEmisor") + campo("puntoFacturacionFiscal") + campo("numeroDocumentoFiscal").PadLeft(10, '0') +
                          campo("tipoEmision") + DateTime.Today.ToString("yyyyMMdd") + (llave.GetHashCode() & 0x7fffffff).ToString("0000000000");
            documentos[llave] = Tuple.Create(cufe, documento.OuterXml);
            return Miembro("cufe", cufe) + Miembro("fechaRecepcionDGI", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")) + Miembro("mensaje", "Documento procesado") +
                   Miembro("qr", SecurityElement.Escape("http://127.0.0.1/ebi-panama/consulta?chFE=" + cufe + "&iAmb=2")) + Miembro("resultado", "procesado");
        }

        private static string ConsultarRucDV(string tipoRuc, string ruc)
        {
            string dv = Dv(tipoRuc, ruc);
            return dv == null ? Resultado("error", "RUC " + SecurityElement.Escape(ruc) + " de tipo " + SecurityElement.Escape(tipoRuc) + " invalido")
                              : "<a:infoRuc><a:afiliadoFE>SI</a:afiliadoFE><a:dv>" + dv + "</a:dv></a:infoRuc>" + Resultado("procesado", "Consulta exitosa");
        }

        /// <summary>Two check digits of a RUC (tipo 1 natural, 2 juridico), each modulo 11 over the digits before it, or null.</summary>
        private static string Dv(string tipo, string ruc)
        {
            string digitos = new string((ruc ?? "").Where(char.IsDigit).ToArray());
            if ((tipo != "1" && tipo != "2") || digitos.Length < 4)
                return null;
            for (int n = 0; n < 2; n++)
            {
                int suma = 0;
                for (int i = 0; i < digitos.Length; i++)
                    suma += (digitos[digitos.Length - 1 - i] - '0') * (i % 6 + 2);
                digitos += (11 - suma % 11) % 10;
            }
            return digitos.Substring(digitos.Length - 2);
        }

        /// <summary>A one-page PDF showing the CUFE.</summary>
        private static byte[] Pdf(string cufe)
        {
            string texto = "BT /F1 10 Tf 40 800 Td (Factura electronica CUFE " + cufe + ") Tj ET";
            string[] objetos = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                                 "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                                 "<< /Length " + texto.Length + " >>\nstream\n" + texto + "\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var posiciones = new List<int>();
            for (int i = 0; i < objetos.Length; i++)
            {
                posiciones.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Length + 1).Append("\n0000000000 65535 f \n");
            posiciones.ForEach(p => pdf.Append(p.ToString("0000000000")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objetos.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static string Resultado(string resultado, string mensaje)
        {
            return Miembro("mensaje", mensaje) + Miembro("resultado", resultado);
        }

        private static string Miembro(string nombre, string valor)
        {
            return "<a:" + nombre + ">" + valor + "</a:" + nombre + ">";
        }
    }
}
