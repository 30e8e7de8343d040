// Stand-in for the Infile Guatemala FEL services: firma (signs the Base64 DTE with an XML-DSig enveloped signature, key
// made at start, when the alias is the user infile.usuario and the certificate password infile.firma) and certificacion
// (headers usuario and llave = infile.usuario / infile.llave; checks the signature and that nit_emisor is the DTE's NITEmisor, then gives
// the DTE its uuid, serie and numero, stamps it with the certification and lowers the issuing balance).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace Providers
{
    public class Infile : IProveedor
    {
        private readonly RSA llave = new RSACryptoServiceProvider(2048);
        private readonly HashSet<string> certificados = new HashSet<string>();
        private string firma, usuario, llaveApi;
        private int saldo = 1000;

        public void Registrar(Rutas rutas)
        {
            firma = rutas.Valor("infile.firma", "clave-firma");
            usuario = rutas.Valor("infile.usuario", "usuario");
            llaveApi = rutas.Valor("infile.llave", "llave");
            rutas.Agregar("POST", "/infile/firma", Firmar);
            rutas.Agregar("POST", "/infile/pruebas/certificacion", Certificar);
            rutas.Agregar("POST", "/infile/produccion/certificacion", Certificar);
        }

        private void Firmar(Peticion p, HttpListenerResponse r)
        {
            JObject peticion = JObject.Parse(p.Cuerpo);
            var respuesta = new JObject { { "resultado", false }, { "archivo", null } };
            if ((string)peticion["alias"] != usuario || (string)peticion["llave"] != firma)
                respuesta["descripcion"] = "Alias o llave del certificado de firma incorrectos";
            else
            {
                var doc = new XmlDocument { PreserveWhitespace = true };
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String((string)peticion["archivo"])));
                var firmado = new SignedXml(doc) { SigningKey = llave };
                var referencia = new Reference("");
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                firmado.AddReference(referencia);
                firmado.ComputeSignature();
                doc.DocumentElement.AppendChild(doc.ImportNode(firmado.GetXml(), true));
                respuesta["resultado"] = true;
                respuesta["descripcion"] = "Documento firmado";
                respuesta["archivo"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.OuterXml));
            }
            Rutas.Responder(r, 200, "application/json", respuesta.ToString());
        }

        private void Certificar(Peticion p, HttpListenerResponse r)
        {
            if (p.Http.Headers["usuario"] != usuario || p.Http.Headers["llave"] != llaveApi)
            {
                Rutas.Responder(r, 401, "application/json", "{\"resultado\":false,\"descripcion\":\"Usuario o llave de acceso invalidos\"}");
                return;
            }
            JObject peticion = JObject.Parse(p.Cuerpo);
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String((string)peticion["xml_dte"])));
            var errores = new JArray();
            var firmado = new SignedXml(doc);
            XmlNode nodoFirma = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Cast<XmlNode>().FirstOrDefault();
            if (nodoFirma == null)
                errores.Add(Error("El DTE no esta firmado"));
            else
            {
                firmado.LoadXml((XmlElement)nodoFirma);
                // Only a signature made with this stub's own key passes, so a DTE must have been
                // signed through its firma route to be certified.
                if (!firmado.CheckSignature(llave))
                    errores.Add(Error("La firma del DTE no es valida"));
            }
            XmlNode emisor = doc.SelectSingleNode("//*[local-name()='Emisor']/@NITEmisor");
            if (emisor == null || emisor.Value != (string)peticion["nit_emisor"])
                errores.Add(Error("El NIT del emisor " + peticion["nit_emisor"] + " no corresponde al NITEmisor del DTE"));
            string identificador = p.Http.Headers["identificador"] ?? "";
            if (errores.Count == 0 && !certificados.Add(identificador))
                errores.Add(Error("El identificador " + identificador + " ya fue certificado"));

            string uuid = "", serie = "", numero = "", certificado = "";
            if (errores.Count == 0)
            {
                // The uuid is an MD5 of identificador and the XML, so the same request always
                // gives the same uuid. Serie is its first eight hex digits, and numero is the next
                // eight read as one hex number: "1A2B3C4D-0000-00FF-..." gives serie 1A2B3C4D and
                // numero 255.
                using (var md5 = MD5.Create())
                    uuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(identificador + doc.OuterXml))).ToString().ToUpperInvariant();
                serie = uuid.Substring(0, 8);
                numero = Convert.ToUInt32(uuid.Substring(9, 4) + uuid.Substring(14, 4), 16).ToString();
                XmlElement certificacion = doc.CreateElement("Certificacion");
                certificacion.SetAttribute("NumeroAutorizacion", uuid);
                certificacion.SetAttribute("Serie", serie);
                certificacion.SetAttribute("Numero", numero);
                doc.DocumentElement.AppendChild(certificacion);
                certificado = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.OuterXml));
                saldo--;
            }
            Rutas.Responder(r, 200, "application/json", new JObject
            {
                { "resultado", errores.Count == 0 }, { "fecha", DateTime.Now.ToString("s") }, { "origen", "Certificador Infile" },
                { "descripcion", errores.Count == 0 ? "CERTIFICADO" : "RECHAZADO" }, { "control_emision", new JObject { { "Saldo", saldo }, { "Credito", 0 } } },
                { "alertas_infile", false }, { "descripcion_alertas_infile", new JArray() }, { "alertas_sat", false }, { "descripcion_alertas_sat", new JArray() },
                { "cantidad_errores", errores.Count }, { "descripcion_errores", errores }, { "informacion_adicional", identificador },
                { "uuid", uuid }, { "serie", serie }, { "numero", numero }, { "xml_certificado", certificado }
            }.ToString());
        }

        private static JObject Error(string mensaje)
        {
            return new JObject { { "resultado", false }, { "fuente", "Certificador" }, { "categoria", "Validacion" }, { "mensaje_error", mensaje } };
        }
    }
}
