// Stand-in for the DataExpress Guatemala GFACE listener (ingface, SOAP 1.1, XmlSerializer format): registrarDte checks the
// user (ingface.usuario / ingface.clave), the document number against the authorised range of its series, the total
// against the sum of the lines and repeats, then numbers the DTE (numeroDte) and gives it its CAE (SHA-256 of issuer,
// series, number and total). Refusals come back as valido false with the reason in descripcion.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Providers
{
    public class DataExpressGuatemala : IProveedor
    {
        private readonly List<string> registrados = new List<string>();
        private string usuario, clave;

        public void Registrar(Rutas rutas)
        {
            usuario = rutas.Valor("ingface.usuario", "usuario");
            clave = rutas.Valor("ingface.clave", "clave");
            rutas.Agregar("POST", "/ingface/ingface", Listener);
        }

        private void Listener(Peticion p, HttpListenerResponse r)
        {
            if (p.AccionSoap != "http://listener.ingface.com/ingface/registrarDteRequest")
            {
                Ecuador.Falla(r, "Client", "Cannot find dispatch method for " + p.AccionSoap);
                return;
            }
            XmlElement operacion = Ecuador.Operacion(p.Cuerpo);
            XmlElement dte = (XmlElement)operacion.SelectSingleNode(".//*[local-name()='dte']");
            Func<string, string> campo = n => dte == null ? "" : (Ecuador.Parametro(dte, n) ?? "").Trim();
            Func<string, decimal> numero = n => { decimal d; return decimal.TryParse(campo(n), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : -1; };
            string documento = campo("serieAutorizada") + "-" + campo("numeroDocumento");
            decimal lineas = dte == null ? 0 : dte.SelectNodes("*[local-name()='detalleDte']/*[local-name()='importeTotalOperacion']").Cast<XmlNode>()
                                                    .Sum(n => decimal.Parse(n.InnerText, CultureInfo.InvariantCulture));
            string error = Ecuador.Parametro(operacion, "usuario") != usuario || Ecuador.Parametro(operacion, "clave") != clave ? "Usuario o clave incorrectos"
                         : dte == null || campo("nitVendedor") == "" ? "El DTE no tiene NIT del vendedor"
                         : numero("numeroDocumento") < numero("rangoInicialAutorizado") || numero("numeroDocumento") > numero("rangoFinalAutorizado")
                             ? "El numero " + campo("numeroDocumento") + " esta fuera del rango autorizado de la serie " + campo("serieAutorizada")
                         : numero("montoTotalOperacion") != lineas ? "El monto total " + campo("montoTotalOperacion") + " no es la suma de los detalles"
                         : registrados.Contains(documento) ? "El documento " + documento + " ya fue registrado" : null;
            string cae = "", numeroDte = "";
            if (error == null)
            {
                registrados.Add(documento);
                numeroDte = registrados.Count.ToString();
                using (var sha = SHA256.Create())
                    cae = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(campo("nitVendedor") + documento + campo("montoTotalOperacion"))).Select(b => b.ToString("X2")));
            }
            Ecuador.Responder(r, "<ns2:registrarDteResponse xmlns:ns2=\"http://listener.ingface.com/\"><return><cae>" + cae + "</cae><descripcion>" +
                                     SecurityElement.Escape(error ?? "DTE registrado") + "</descripcion><numeroDocumento>" + SecurityElement.Escape(campo("numeroDocumento")) +
                                     "</numeroDocumento><numeroDte>" + numeroDte + "</numeroDte><valido>" + (error == null ? "true" : "false") + "</valido></return></ns2:registrarDteResponse>");
        }
    }
}
