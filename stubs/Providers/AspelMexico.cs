// Stand-in for Aspel's CFDI services that 006_TellaVo calls (ProcesarPeticiones_AspelMexico): the session service
// (IsrvSesion.ValidaUsuario) and the sealing service (IsrvCFD.RecibeXml), RPC/encoded SOAP, on /aspel/{pruebas|produccion}/.
// ValidaUsuario opens a session for the user aspel.usuario / aspel.password (Rutas.Valor) and answers
// <DATOS><IDSESION>..; RecibeXml stamps the CFDI it is sent when the IDSESION of its Parametros is an open session and
// answers it. Everything else is answered <ERROR><CODIGO>..<DESCRIPCION>.., as the code reads it.
// Mono's client sends the parts qualified with the operation's namespace and reads only qualified parts: "return" is too.
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Linq;

namespace Providers
{
    public class AspelMexico : IProveedor
    {
        private static readonly HashSet<string> sesiones = new HashSet<string>();
        private string usuario, password;

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor("aspel.usuario", "ASPEL_DEMO");
            password = rutas.Valor("aspel.password", "Aspel_2024");
            rutas.Agregar("POST", "/aspel/*", Atender);
        }

        private void Atender(Peticion p, HttpListenerResponse r)
        {
            XElement operacion = Mexico.Operacion(p.Cuerpo);
            string texto;
            switch (operacion.Name.LocalName)
            {
                case "ValidaUsuario":
                    texto = ValidaUsuario(Mexico.Valor(operacion, "Usuario"), Mexico.Valor(operacion, "Password"));
                    break;
                case "RecibeXml":
                    texto = RecibeXml(Mexico.Valor(operacion, "Xml"), Mexico.Valor(operacion, "Parametros"));
                    break;
                default:
                    texto = Error("99", "Operación no soportada: " + operacion.Name.LocalName);
                    break;
            }
            XNamespace ns = operacion.Name.Namespace;
            Rutas.Responder(r, 200, "text/xml", Mexico.Sobre(new XElement(ns + (operacion.Name.LocalName + "Response"),
                new XElement(ns + "return", new XAttribute(Mexico.Xsi + "type", "xsd:string"), texto))));
        }

        private string ValidaUsuario(string u, string clave)
        {
            if (u != usuario || clave != password) return Error("1", "Usuario o contraseña incorrectos");
            string id = Guid.NewGuid().ToString("N");
            sesiones.Add(id);
            return new XElement("DATOS", new XElement("IDSESION", id), new XElement("USUARIO", u)).ToString(SaveOptions.DisableFormatting);
        }

        private string RecibeXml(string xml, string parametros)
        {
            string idsesion;
            try
            {
                idsesion = (string)XElement.Parse(parametros).Element("IDSESION") ?? "";
            }
            catch (Exception ex)
            {
                return Error("2", "Parámetros no válidos: " + ex.Message);
            }
            if (!sesiones.Contains(idsesion)) return Error("3", "La sesión '" + idsesion + "' no existe o ha expirado");
            XElement comprobante;
            try
            {
                comprobante = XElement.Parse(xml);
            }
            catch (Exception ex)
            {
                return Error("4", "El XML del comprobante no es válido: " + ex.Message);
            }
            if (comprobante.Name.LocalName != "Comprobante") return Error("4", "El XML no es un comprobante CFDI: " + comprobante.Name.LocalName);
            Mexico.Timbrar(comprobante, "ASP000101AAA");
            return comprobante.ToString(SaveOptions.DisableFormatting);
        }

        private static string Error(string codigo, string descripcion)
        {
            return new XElement("ERROR", new XElement("CODIGO", codigo), new XElement("DESCRIPCION", descripcion)).ToString(SaveOptions.DisableFormatting);
        }
    }
}
