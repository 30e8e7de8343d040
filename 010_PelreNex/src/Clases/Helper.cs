/*
 * Talks to a remote electronic invoicing HTTP API and prepares the values it needs. GetToken posts
 * the user, decoded password and contract to an auth endpoint and returns the access token
 * prefixed with Bearer. Registrar and ElminarRegistro send such a string as the authorization
 * header, with a tenant id and a contingency key in the body, to a security endpoint. hash reads
 * that key from SQL Server through Conexion and returns a Base64 SHA-1 of contract and key.
 * Endpoint paths and the log path come from appSettings, and each method with a try block rethrows
 * any failure as ArgumentException keeping only the message.
 */
using RestSharp;
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using TellaVo;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace PelreNex.Clases
{
    class Helper
    {
        /// <summary>
        /// Registrar switches to an HTTP DELETE only when its metodo argument equals this value
        /// exactly; any other value keeps POST.
        /// </summary>
        private const string ELIMINAR = "ELIMINAR";
        private const string REGISTRAR = "REGISTRAR";
        /// <summary>
        /// Obtiene el token de Autorizacion necesario para las consultas en la API de Facture
        /// </summary>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static string GetToken(string Usuario, string Password, string Contrato, string SubscriptionKey, string URL_Facture, bool GuardarLog)
        {
            //Specifies the SSL protocol that is used by a client to communicate with a server.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                // The password is passed through IniCryptClass.Decode before it goes into the body
                // as p, with the user as u and the contract as t.
                Password = IniCryptClass.Decode(Password);
                //Crear Body del Request
                var json = "{" + string.Format("\"u\": \"{0}\", \"p\":\"{1}\", \"t\":\"{2}\"", Usuario, Password, Contrato) + "}";
                //RestClient
                string Url = URL_Facture + ConfigurationManager.AppSettings["FactureColAuth"];
                // The endpoint is the base URL with the FactureColAuth setting appended as is, so
                // any slash between them must be in one of the two values.
                RestClient client = new RestClient(Url);

                RestRequest request = new RestRequest(Method.POST);
                //Headers
                request.AddHeader("cache-control", "no-cache");
                // X-Who carries the subscription key; the registration calls below send the same
                // header.
                request.AddHeader("X-Who", SubscriptionKey);
                request.AddHeader("content-type", "application/json");
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                // Logging happens before the request is sent, so a request that later fails is
                // still recorded.
                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(ConfigurationManager.AppSettings["RutaLog"], request, Url);
                }

                IRestResponse response = client.Execute(request);

                // RestSharp reports status 0 when no HTTP response arrived at all, so this case is
                // reported as a connectivity problem.
                if (response.StatusCode == 0)
                {
                    throw new ArgumentException(string.Format("Error: {0}, Por favor verificar conexión a internet.", response.ErrorMessage));
                }

                string rawResponse = response.Content;

                // The request is sent a second time so that RestSharp deserializes the body into
                // Data; the checks below read this dictionary, while rawResponse from the first
                // call is what gets parsed with JObject.
                var respuestaGenerica = client.Execute<object>(request);
                // The cast expects a JSON object body; any other body, including an empty one,
                // ends in an exception that the catch below rewraps.
                Dictionary<string, object> respuesta = (Dictionary<string, object>)respuestaGenerica.Data;

                // 401 is checked before any body field; the message adds the status description
                // and, when the body is not empty, its message field.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    string MensajeError = "Los datos de conexion a la API de Facture Colombia son incorrectos o no tiene acceso. \n";
                    if (!string.IsNullOrEmpty(rawResponse))
                    {
                        JObject jsonResponse = JObject.Parse(rawResponse);
                        MensajeError = MensajeError + response.StatusDescription + jsonResponse["message"]?.ToString();
                    }
                    else
                    {
                        MensajeError = MensajeError + response.StatusDescription;
                    }
                    throw new ArgumentException(MensajeError);
                }

                // Any response carrying maximumSeverityCode throws, whatever its status code.
                if (respuesta.ContainsKey("maximumSeverityCode"))
                {
                    var errors = respuesta["eventItems"];
                    JObject jsonResponse = JObject.Parse(rawResponse);
                    string maximumSeverityCode = (string)jsonResponse["maximumSeverityCode"];
                    if (maximumSeverityCode.ToUpper() == "ERROR")
                    {
                        JArray eventItems = (JArray)jsonResponse["eventItems"];
                        // Only the first event item is reported; an empty eventItems array throws
                        // here instead.
                        JObject firstEventItemObject = (JObject)eventItems[0];
                        dynamic eventItems1 = firstEventItemObject;
                        // With errorCode A, shortDescription B and detailDescription C the message
                        // is <result_code>99</result_code><result_message>A-B: C</result_message>;
                        // an empty detail drops the colon part.
                        string messageErrorFinal = string.Format("<result_code>99</result_code><result_message>{0}-{1}</result_message>",
                            eventItems1.errorCode,
                            eventItems1.shortDescription + (!string.IsNullOrEmpty((string)eventItems1.detailDescription) ? ": " + (string)eventItems1.detailDescription : ""));
                        throw new ArgumentException(messageErrorFinal);
                    }
                    else
                    {
                        // Any severity other than ERROR, compared without regard to case, ends in
                        // this generic message.
                        throw new ArgumentException("Bad Request Error");
                    }
                }

                if (respuesta.ContainsKey("error"))
                {
                    var errores = respuesta["error"];
                    Dictionary<string, object> erroresValidacion = (Dictionary<string, object>)errores;

                    // An error object is reported as code-message, so code 10 and message X give
                    // 10-X.
                    throw new ArgumentException((erroresValidacion["code"].ToString() + "-" + erroresValidacion["message"].ToString()));
                }

                // Without accessToken, the body's message becomes the exception text, or an empty
                // message when the body has none.
                if (!respuesta.ContainsKey("accessToken"))
                {
                    if (respuesta.ContainsKey("message"))
                    {
                        throw new ArgumentException(respuesta["message"].ToString());
                    }
                    throw new ArgumentException("");
                }

                // The result is the full authorization header value, for example token abc gives
                // Bearer abc, which is the form Registrar and ElminarRegistro send unchanged.
                return string.Format("Bearer {0}", respuesta["accessToken"].ToString());
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        public static string HashText(string text)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            // A null text throws here, since GetBytes rejects null.
            var bytes = Encoding.UTF8.GetBytes(text);
            var hashBytes = sha1.ComputeHash(bytes);
            sha1.Clear();
            // SHA-1 yields 20 bytes, so the Base64 result is 28 characters ending in one padding
            // sign, whatever the input length.
            return Convert.ToBase64String(hashBytes);
        }

        public static string hash(string Usuario, string Password, string Servidor, string Puerto, string Basedatos, string Ambiente, string Contrato, out string RetornoSp)
        {
            try
            {
                DataTable dtClaveContingencia = new DataTable();
                string ClaveContingencia = "";

                Conexion conexion = new Conexion(Usuario, Password, Servidor, Puerto, Basedatos);
                // A null Ambiente is sent as an empty string, so the stored procedure always
                // receives a value.
                DataSet ds = conexion.retornarQuery("Exec SpFacturaElectronica_ClaveContingencia @ambiente=@ambiente", new SqlParameter("@ambiente", Ambiente ?? ""));
                // With no table or no rows the key stays empty, and the hash is taken over the
                // contract followed by a dash.
                if (ds.Tables.Count > 0)
                {
                    dtClaveContingencia = ds.Tables[0];
                    if (dtClaveContingencia.Rows.Count > 0)
                    {
                        DataRow drClaveContingencia = dtClaveContingencia.Rows[0];
                        // Only the ClaveContingencia column of the first row is read; a missing
                        // column throws and is rewrapped below.
                        ClaveContingencia = drClaveContingencia["ClaveContingencia"].ToString();
                    }
                }

                // RetornoSp receives the unhashed key, while the return value is the hash of
                // contract and key.
                RetornoSp = ClaveContingencia;
                // Contract C1 and key K give HashText of C1-K, a 28-character Base64 string.
                return HashText(string.Format("{0}-{1}", Contrato, ClaveContingencia));
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        public static bool Registrar(string TenantId, string Token, string ClaveContingencia, string SubscriptionKey, string URL_Facture, bool GuardarLog, string metodo)
        {
            //Specifies the SSL protocol that is used by a client to communicate with a server.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                // The body's token field holds ClaveContingencia, not the Token argument; Token
                // travels only in the authorization header.
                var json = "{" + string.Format("\"tenantId\": \"{0}\", \"token\":\"{1}\"", TenantId, ClaveContingencia) + "}";

                string Url = URL_Facture + ConfigurationManager.AppSettings["FactureColSeguridad"];
                RestClient client = new RestClient(Url);
                RestRequest request = new RestRequest(Method.POST);
                // metodo is compared exactly, case included; a null metodo throws here and is
                // rewrapped by the catch.
                if (metodo.Equals(ELIMINAR))
                {
                    request = new RestRequest(Method.DELETE);
                }

                //Headers
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("X-Who", SubscriptionKey);
                request.AddHeader("content-type", "application/json");
                // Token is sent as given, so it must already carry its scheme, as GetToken's
                // Bearer result does.
                request.AddHeader("authorization", Token);               
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(ConfigurationManager.AppSettings["RutaLog"], request, Url);
                }

                IRestResponse response = client.Execute(request);
                // Only 200 counts as success, so the method either returns true or throws; 201 or
                // 204 also throw, with the response body as the message.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
                throw new ArgumentException(response.Content.ToString());                

            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }


        public static bool ElminarRegistro(string TenantId, string Token, string ClaveContingencia, string SubscriptionKey, string URL_Facture, bool GuardarLog)
        {
            // The protocol setting is process-wide and applies to later connections made through
            // ServicePointManager, not only to this call.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            
            try
            {
                var json = "{" + string.Format("\"tenantId\": \"{0}\", \"token\":\"{1}\"", TenantId, ClaveContingencia) + "}";

                string Url = URL_Facture + ConfigurationManager.AppSettings["FactureColSeguridad"];
                RestClient client = new RestClient(Url);
                // Body, headers and endpoint match Registrar called with ELIMINAR; the method
                // always uses DELETE.
                RestRequest request = new RestRequest(Method.DELETE);
                //Headers
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("X-Who", SubscriptionKey);
                request.AddHeader("content-type", "application/json");
                request.AddHeader("authorization", Token);
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                if (GuardarLog)
                {
                    Helper_FactureColombia.GuardarLog(ConfigurationManager.AppSettings["RutaLog"], request, Url);
                }

                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
                throw new ArgumentException(response.Content.ToString());                

            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }

        }

        /// <summary>
        /// Reads a value by key from the file named by the RutaSWZenrilin setting. Returns an empty
        /// string when no entry matches.
        /// </summary>
        public static string NodoWebConfig(string xmlNodo)
        {
            // The path is read from configuration and the file is loaded again on each call; a
            // missing setting makes Load throw, which is rewrapped below.
            string ruta = ConfigurationManager.AppSettings["RutaSWZenrilin"];
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ruta);
                XmlNodeList configuration = doc.GetElementsByTagName("configuration");
                // Only the first configuration element is searched, but add elements at any depth
                // under it count, whatever section they sit in; a file with no configuration
                // element throws here.
                XmlNodeList item = ((XmlElement)configuration[0]).GetElementsByTagName("add");
                foreach (XmlElement node in item)
                {
                    // The first add whose key matches exactly, case included, wins; later
                    // duplicates are never read.
                    if (node.GetAttribute("key").Equals(xmlNodo))
                    {
                        return node.GetAttribute("value");
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// Retornar CadenaConexion a partir de valores individuales
        /// </summary>
        /// <param name="servidor"></param>
        /// <param name="puerto"></param>
        /// <param name="baseDatos"></param>
        /// <param name="usuario"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string GetConnectionString(string servidor, string puerto, string baseDatos, string usuario, string password)
        {
            // A non-empty port is joined with a comma, for example server S and port 1433 give
            // "S,1433". A null port throws.
            servidor = !puerto.Equals(string.Empty) ? servidor + "," + puerto : servidor;

            // Values are concatenated as given, and this string names TellaVo as the application
            // name, unlike the string Conexion builds.
            return "Data Source=" + servidor + ";" +
                   "Initial Catalog=" + baseDatos + ";" +
                   "User ID=" + usuario + ";Password=" + password + ";Application Name=TellaVo;" ;
        }
    }
}
