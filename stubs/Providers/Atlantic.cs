// Stand-in for the Atlantic Peru provider API (006: ACITY_EFACT): JSON over HTTP with Basic authentication, under /atlantic/api/
// (the service takes these URLs from the request). POST cliente: a customer. POST pago|retencion/detalle: one line of a voucher,
// kept until its header. POST pago|retencion/cabecera: the header; the voucher is registered when its lines add up to its total
// (and, for payment vouchers, its customer is known). POST pago|retencion/baja: cancels a registered voucher.
// GET pago|retencion/consulta/<ruc_emisor>/<tipodocu>/<serie-numero>/: its state, as a JSON array.
// POSTs answer a JSON string "CCCC mensaje": 0000 accepted, 2282 already received, any other code refused.
// Vouchers carry ruc_emisor, tipodocu, serie, numero; lines INDICE and importe. Values: atlantic.usuario, atlantic.clave.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Providers
{
    public class Atlantic : IProveedor
    {
        class Comprobante
        {
            public List<JObject> Detalles = new List<JObject>();
            public JObject Cabecera;
            public string Estado;
        }

        /// <summary>
        /// Vouchers and customers live only in these static collections of this process, shared by
        /// every instance and emptied when it ends, whereas the real service keeps what it
        /// registered across restarts.
        /// </summary>
        static readonly Dictionary<string, Comprobante> comprobantes = new Dictionary<string, Comprobante>();
        static readonly HashSet<string> clientes = new HashSet<string>();
        string autorizacion;

        public void Registrar(Rutas rutas)
        {
            autorizacion = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(rutas.Valor("atlantic.usuario", "usuario") + ":" + rutas.Valor("atlantic.clave", "clave")));
            rutas.Agregar("POST", "/atlantic/api/cliente", (p, r) => Enviar(p, r, Cliente));
            foreach (string tipo in new[] { "pago", "retencion" })
            {
                rutas.Agregar("POST", "/atlantic/api/" + tipo + "/detalle", (p, r) => Enviar(p, r, j => Detalle(tipo, j)));
                rutas.Agregar("POST", "/atlantic/api/" + tipo + "/cabecera", (p, r) => Enviar(p, r, j => Cabecera(tipo, j)));
                rutas.Agregar("POST", "/atlantic/api/" + tipo + "/baja", (p, r) => Enviar(p, r, j => Baja(tipo, j)));
                rutas.Agregar("GET", "/atlantic/api/" + tipo + "/consulta/*", (p, r) => Consulta(tipo, p, r));
            }
        }

        void Enviar(Peticion p, HttpListenerResponse r, Func<JObject, string> accion)
        {
            JObject j = null;
            try { j = JObject.Parse(p.Cuerpo); } catch (JsonException) { }
            string respuesta = p.Http.Headers["Authorization"] != autorizacion ? "0401 Usuario o clave incorrectos"
                : j == null ? "2000 El cuerpo no es un objeto JSON" : accion(j);
            Rutas.Responder(r, respuesta.StartsWith("0401") ? 401 : 200, "application/json", JsonConvert.ToString(respuesta));
        }

        static string Valor(JObject j, string nombre)
        {
            return ((string)j[nombre] ?? "").Trim();
        }

        static decimal? Num(JObject j, string nombre)
        {
            decimal v;
            return decimal.TryParse(Valor(j, nombre), NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : (decimal?)null;
        }

        static Comprobante Buscar(string tipo, string ruc, string tipodocu, string nro, bool crear)
        {
            string clave = tipo + "|" + ruc + "|" + tipodocu + "|" + nro;
            Comprobante c;
            if (!comprobantes.TryGetValue(clave, out c) && crear) comprobantes[clave] = c = new Comprobante();
            return c;
        }

        static Comprobante Buscar(string tipo, JObject j, bool crear)
        {
            if (new[] { "ruc_emisor", "tipodocu", "serie", "numero" }.Any(n => Valor(j, n) == "")) return null;
            return Buscar(tipo, Valor(j, "ruc_emisor"), Valor(j, "tipodocu"), Valor(j, "serie") + "-" + Valor(j, "numero"), crear);
        }

        static string Cliente(JObject j)
        {
            string ruc = Valor(j, "ruc_cliente");
            if (Valor(j, "ruc_emisor") == "" || Valor(j, "razon_social") == "") return "2000 Faltan ruc_emisor o razon_social";
            if (ruc.Length != 11 || !ruc.All(char.IsDigit)) return "2020 El RUC del cliente " + ruc + " no es valido";
            if (!clientes.Add(Valor(j, "ruc_emisor") + "|" + ruc)) return "2282 El cliente " + ruc + " ya esta registrado";
            return "0000 Cliente " + ruc + " registrado";
        }

        static string Detalle(string tipo, JObject j)
        {
            Comprobante c = Buscar(tipo, j, true);
            string indice = Valor(j, "INDICE");
            if (c == null || indice == "") return "2000 Faltan ruc_emisor, tipodocu, serie, numero o INDICE";
            if (Num(j, "importe") == null) return "2100 Detalle " + indice + ": el importe no es un numero";
            if (j["cantidad"] != null && Math.Abs((Num(j, "cantidad") ?? 0) * (Num(j, "valor_unitario") ?? 0) - Num(j, "importe").Value) > 0.01m)
                return "2101 Detalle " + indice + ": el importe no es cantidad x valor unitario";
            if (c.Cabecera != null) return "2004 El comprobante " + Valor(j, "serie") + "-" + Valor(j, "numero") + " ya fue registrado";
            if (c.Detalles.Any(d => Valor(d, "INDICE") == indice)) return "2282 Detalle " + indice + " ya recibido";
            c.Detalles.Add(j);
            return "0000 Detalle " + indice + " recibido";
        }

        static string Cabecera(string tipo, JObject j)
        {
            Comprobante c = Buscar(tipo, j, true);
            if (c == null) return "2000 Faltan ruc_emisor, tipodocu, serie o numero";
            string nro = Valor(j, "serie") + "-" + Valor(j, "numero");
            decimal suma = c.Detalles.Sum(d => Num(d, "importe").Value);
            if (c.Cabecera != null) return "2004 El comprobante " + nro + " ya fue registrado";
            if (c.Detalles.Count == 0) return "2001 El comprobante " + nro + " no tiene detalles";
            if (tipo == "pago" && !clientes.Contains(Valor(j, "ruc_emisor") + "|" + Valor(j, "ruc_cliente")))
                return "2003 El cliente " + Valor(j, "ruc_cliente") + " no esta registrado";
            if (Num(j, "total") != suma) return "2002 El total " + Valor(j, "total") + " no es la suma de los detalles (" + suma.ToString(CultureInfo.InvariantCulture) + ")";
            c.Cabecera = j;
            c.Estado = "ACEPTADO";
            return "0000 Comprobante " + nro + " registrado";
        }

        static string Baja(string tipo, JObject j)
        {
            Comprobante c = Buscar(tipo, j, false);
            string nro = Valor(j, "serie") + "-" + Valor(j, "numero");
            if (c == null || c.Cabecera == null) return "2010 El comprobante " + nro + " no esta registrado";
            if (c.Estado == "ANULADO") return "2011 El comprobante " + nro + " ya fue anulado";
            if (Valor(j, "motivo") == "") return "2012 Falta el motivo de la baja";
            c.Estado = "ANULADO";
            return "0000 Comprobante " + nro + " anulado";
        }

        void Consulta(string tipo, Peticion p, HttpListenerResponse r)
        {
            string[] s = p.Ruta.Substring(("/atlantic/api/" + tipo + "/consulta/").Length).Trim('/').Split('/');
            Comprobante c = s.Length == 3 ? Buscar(tipo, s[0], s[1], s[2], false) : null;
            if (p.Http.Headers["Authorization"] != autorizacion)
                Rutas.Responder(r, 401, "application/json", JsonConvert.ToString("0401 Usuario o clave incorrectos"));
            else if (c == null || c.Cabecera == null)
                Rutas.Responder(r, 404, "application/json", "[]\n");
            else
                Rutas.Responder(r, 200, "application/json", "[" + new JObject
                {
                    ["ruc_emisor"] = s[0], ["tipodocu"] = s[1], ["nro_efact"] = s[2], ["fecha"] = Valor(c.Cabecera, "fecha"),
                    ["total"] = Valor(c.Cabecera, "total"), ["detalles"] = c.Detalles.Count, ["estado"] = c.Estado
                }.ToString(Formatting.None) + "]\n");
        }
    }
}
