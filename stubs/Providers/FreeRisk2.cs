// Stand-in for the FreeRisk (Ecuador) platform's REST API, version 2, that 006's FREERISK_2 provider calls
// (ProcesarPeticiones_FreeRiskEcuador_2): POST /freerisk2/api/comprobantes takes a voucher (JSON: ComprobanteXmlFichero
// in base64, TokenClave, client data) and GET /freerisk2/api/comprobantes/estado?id=<access key> answers its state.
// The token must be freerisk2.token (default token-freerisk), else 401. A voucher that is not XML or has no 49-digit access
// key, or one already received, is answered with ExisteError; a received one is authorised (its key is the number).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace Providers
{
    public class FreeRisk2 : IProveedor
    {
        private static readonly Dictionary<string, JObject> comprobantes = new Dictionary<string, JObject>();
        private static string token;

        public void Registrar(Rutas rutas)
        {
            token = rutas.Valor("freerisk2.token", "token-freerisk");
            rutas.Agregar("POST", "/freerisk2/api/comprobantes", Cargar);
            rutas.Agregar("GET", "/freerisk2/api/comprobantes/estado", Estado);
        }

        private static void Cargar(Peticion p, HttpListenerResponse r)
        {
            JObject carga = JObject.Parse(p.Cuerpo);
            if ((string)carga["TokenClave"] != token)
            {
                Rutas.Responder(r, 401, "application/json", "{\"Message\":\"Token no valido\"}");
                return;
            }
            var respuesta = new JObject { ["ExisteError"] = true, ["PuedeIntentarEnviar"] = true };
            try
            {
                var xml = new XmlDocument();
                xml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String((string)carga["ComprobanteXmlFichero"])));
                XmlNode nodo = xml.SelectSingleNode("//claveAcceso");
                string clave = nodo == null ? "" : nodo.InnerText.Trim();
                respuesta["ClaveAcceso"] = clave;
                if (clave.Length != 49)
                    respuesta["ErrorValidarComprobanteFirmado"] = "Clave de acceso no valida: " + clave;
                else if (comprobantes.ContainsKey(clave))
                {
                    respuesta["ErrorRecepcion"] = "CLAVE ACCESO REGISTRADA";
                    respuesta["PuedeIntentarEnviar"] = false;
                }
                else
                {
                    respuesta = new JObject
                    {
                        ["ClaveAcceso"] = clave, ["EstadoEnvioComprobanteFirmado"] = "RECIBIDA", ["EstadoAutorizado"] = "AUTORIZADO",
                        ["NumeroAutorizacion"] = clave, ["FechaAutorizacion"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"),
                        ["ExisteError"] = false, ["PuedeIntentarEnviar"] = false
                    };
                    comprobantes[clave] = respuesta;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is XmlException)
            {
                respuesta["ErrorEnvio"] = "Comprobante no valido: " + ex.Message;
            }
            Rutas.Responder(r, 200, "application/json", respuesta.ToString(Newtonsoft.Json.Formatting.None));
        }

        private static void Estado(Peticion p, HttpListenerResponse r)
        {
            string id = p.Http.QueryString["id"] ?? "";
            JObject respuesta;
            if (!comprobantes.TryGetValue(id, out respuesta))
                respuesta = new JObject { ["ClaveAcceso"] = id, ["ErrorObtenerAutorizacionComprobante"] = "NO ENCONTRADO", ["ExisteError"] = true, ["PuedeIntentarEnviar"] = true };
            Rutas.Responder(r, 200, "application/json", respuesta.ToString(Newtonsoft.Json.Formatting.None));
        }
    }
}
