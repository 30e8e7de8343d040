// Stand-in for the GDExpress Chile DTEBox REST server that stubs/GDE (DTEBoxCliente.Servicio) calls, header AuthKey =
// gdexpress.authkey: POST .../Documento takes a DTE (boleta 39 or other types), checks the RUTs' check digits and the
// totals, and stamps it: with the TED it brings (offline boleta; checked against the document and its CAF public key) or
// with a TED of its own (DD signed SHA1withRSA with a key made at start); GET .../EstadoFiscal answers the SII state of a
// stored document (boleta: 1 recibida; others: 0 aceptado) and its track id. Replies: <Respuesta> as stubs/GDE reads it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Providers
{
    public class GDExpress : IProveedor
    {
        private readonly RSACryptoServiceProvider llave = new RSACryptoServiceProvider(1024);
        private readonly Dictionary<string, int> documentos = new Dictionary<string, int>();
        private string authKey;

        public void Registrar(Rutas rutas)
        {
            authKey = rutas.Valor("gdexpress.authkey", "clave");
            rutas.Agregar("*", "/gdexpress/*", Core);
        }

        private void Core(Peticion p, HttpListenerResponse r)
        {
            string operacion = p.Ruta.Substring(p.Ruta.LastIndexOf('/') + 1);
            // The AuthKey is checked before the operation, so an unknown operation sent with a
            // wrong key gets 401 rather than 404.
            if (p.Http.Headers["AuthKey"] != authKey)
                Responder(r, 401, "AuthKey invalida", "");
            else if (operacion == "Documento" && p.Http.HttpMethod == "POST")
                Documento(p.Cuerpo, r);
            else if (operacion == "EstadoFiscal")
            {
                string clave = p.Http.QueryString["rutEmisor"] + "|" + p.Http.QueryString["tipoDte"] + "|" + p.Http.QueryString["folio"];
                int seguimiento;
                if (!documentos.TryGetValue(clave, out seguimiento))
                    Responder(r, 200, "Documento " + clave + " no encontrado", "");
                else
                    Responder(r, 200, null, "<Estado>" + (p.Http.QueryString["tipoDte"] == "39" ? "1" : "0") + "</Estado><IdSeguimiento>" + seguimiento +
                                            "</IdSeguimiento><Comentarios>" + (p.Http.QueryString["tipoDte"] == "39" ? "Recibida" : "DTE Aceptado") + "</Comentarios>");
            }
            else
                Responder(r, 404, "Operacion " + operacion + " no disponible", "");
        }

        private void Documento(string cuerpo, HttpListenerResponse r)
        {
            var dte = new XmlDocument();
            dte.LoadXml(cuerpo);
            Func<string, string> campo = ruta => (dte.SelectSingleNode("/DTE/*/" + ruta) ?? dte.CreateElement("x")).InnerText.Trim();
            Func<string, long> monto = ruta => { long m; return long.TryParse(campo(ruta), out m) ? m : 0; };
            string tipo = campo("Encabezado/IdDoc/TipoDTE"), rut = campo("Encabezado/Emisor/RUTEmisor"), folio = campo("Encabezado/IdDoc/Folio");
            long lineas = dte.SelectNodes("/DTE/*/Detalle/MontoItem").Cast<XmlNode>().Sum(n => long.Parse(n.InnerText));
            XmlNode tedRecibido = dte.SelectSingleNode("/DTE/*/TED");
            string error = !RutValido(rut) ? "RUTEmisor " + rut + " invalido"
                         : !RutValido(campo("Encabezado/Receptor/RUTRecep")) ? "RUTRecep " + campo("Encabezado/Receptor/RUTRecep") + " invalido"
                         : tipo == "39" ? (monto("Encabezado/Totales/MntTotal") != lineas ? "MntTotal no es la suma de los MontoItem (" + lineas + ")" : null)
                         : monto("Encabezado/Totales/MntNeto") + monto("Encabezado/Totales/IVA") + monto("Encabezado/Totales/MntExe") != monto("Encabezado/Totales/MntTotal")
                             ? "MntTotal no es MntNeto + IVA + MntExe"
                         : monto("Encabezado/Totales/IVA") != (long)Math.Round(monto("Encabezado/Totales/MntNeto") * 0.19m, MidpointRounding.AwayFromZero)
                             ? "IVA no es el 19% de MntNeto" : null;
            if (error == null && tedRecibido != null)
                error = ErrorTed(tedRecibido, tipo, rut, folio, campo("Encabezado/Totales/MntTotal"));
            if (error == null && documentos.ContainsKey(rut + "|" + tipo + "|" + folio))
                error = "El documento " + tipo + " folio " + folio + " ya fue recibido";
            if (error != null)
            {
                Responder(r, 200, error, "");
                return;
            }
            // Track ids are 1000 plus the number of documents stored before, so the first is 1000
            // and the third 1002. They live only in this instance.
            documentos[rut + "|" + tipo + "|" + folio] = 1000 + documentos.Count;
            string ted = tedRecibido != null ? tedRecibido.OuterXml : Timbrar(campo, tipo, rut, folio);
            Responder(r, 200, null, "<TED>" + ted + "</TED><Pdf417>" + Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(ted)) + "</Pdf417>");
        }

        /// <summary>The TED of a document stamped here: its DD (with this server's range of one folio) signed with its key.</summary>
        private string Timbrar(Func<string, string> campo, string tipo, string rut, string folio)
        {
            RSAParameters publica = llave.ExportParameters(false);
            string dd = "<DD><RE>" + rut + "</RE><TD>" + tipo + "</TD><F>" + folio + "</F><FE>" + campo("Encabezado/IdDoc/FchEmis") + "</FE><RR>" +
                        SecurityElement.Escape(campo("Encabezado/Receptor/RUTRecep")) + "</RR><RSR>" + SecurityElement.Escape(campo("Encabezado/Receptor/RznSocRecep")) +
                        "</RSR><MNT>" + campo("Encabezado/Totales/MntTotal") + "</MNT><IT1>" + SecurityElement.Escape(campo("Detalle/NmbItem")) + "</IT1>" +
                        "<CAF version=\"1.0\"><DA><RE>" + rut + "</RE><TD>" + tipo + "</TD><RNG><D>" + folio + "</D><H>" + folio + "</H></RNG><RSAPK><M>" +
                        Convert.ToBase64String(publica.Modulus) + "</M><E>" + Convert.ToBase64String(publica.Exponent) + "</E></RSAPK></DA></CAF><TSTED>" +
                        DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "</TSTED></DD>";
            string firma = Convert.ToBase64String(llave.SignData(Encoding.GetEncoding("ISO-8859-1").GetBytes(dd), "SHA1"));
            return "<TED version=\"1.0\">" + dd + "<FRMT algoritmo=\"SHA1withRSA\">" + firma + "</FRMT></TED>";
        }

        /// <summary>Why a TED brought with the document does not stamp it (other document, or FRMT not made with its CAF's key), or null.</summary>
        private static string ErrorTed(XmlNode ted, string tipo, string rut, string folio, string total)
        {
            Func<string, string> dd = n => (ted.SelectSingleNode("DD/" + n) ?? ted.OwnerDocument.CreateElement("x")).InnerText.Trim();
            if (dd("RE") != rut || dd("TD") != tipo || dd("F") != folio || dd("MNT") != total)
                return "El TED no corresponde al documento " + tipo + " folio " + folio;
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(dd("CAF/DA/RSAPK/M")), Exponent = Convert.FromBase64String(dd("CAF/DA/RSAPK/E")) });
                byte[] datos = Encoding.GetEncoding("ISO-8859-1").GetBytes(ted.SelectSingleNode("DD").OuterXml);
                return rsa.VerifyData(datos, "SHA1", Convert.FromBase64String((ted.SelectSingleNode("FRMT") ?? ted).InnerText))
                       ? null : "La firma (FRMT) del TED no corresponde a su CAF";
            }
        }

        /// <summary>RUT "12345678-5": digits, dash and check digit (modulo 11, weights 2 to 7; 10 is K).</summary>
        private static bool RutValido(string rut)
        {
            string[] partes = (rut ?? "").ToUpperInvariant().Split('-');
            if (partes.Length != 2 || partes[0].Length == 0 || !partes[0].All(char.IsDigit))
                return false;
            int suma = 0;
            for (int i = 0; i < partes[0].Length; i++)
                suma += (partes[0][partes[0].Length - 1 - i] - '0') * (i % 6 + 2);
            int dv = 11 - suma % 11;
            return partes[1] == (dv == 11 ? "0" : dv == 10 ? "K" : dv.ToString());
        }

        private static void Responder(HttpListenerResponse r, int estado, string error, string campos)
        {
            Rutas.Responder(r, estado, "text/xml", "<Respuesta><ResultadoServicio><Estado>" + (error == null ? "Ok" : "Error") + "</Estado><Descripcion>" +
                                                   SecurityElement.Escape(error ?? "") + "</Descripcion></ResultadoServicio>" + campos + "</Respuesta>");
        }
    }
}
