/*
 * Exposes a remote secrets service's HTTP API to SQL Server through CLR user-defined functions and
 * stored procedures. Each entry point builds one HttpWebRequest, sends an optional JSON body and
 * reads the whole response. On success it maps the reply through Newtonsoft.Json into the small
 * response classes at the end. The two SqlFunction methods return a SqlString and report failure
 * by throwing ArgumentException, while the SqlProcedure methods catch every exception and instead
 * set status to "ok" or "error" with text in sMessage. Every entry point first installs
 * ValidarCertificado as the certificate callback, and the transit methods wrap payloads with
 * Base64Encode and Base64Decode so that any text survives the JSON round trip.
 */
using System;
using System.Text;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Net;
using System.IO;
using Newtonsoft.Json;

namespace ConnectKeyVault
{
    /// <summary>
    /// Holds only static members, so SQL Server binds each attributed method directly; the class
    /// keeps no state of its own, and the only shared state it touches is the static
    /// ServicePointManager callback.
    /// </summary>
    public class General
    {
        #region // Funciones
        /// <summary>
        /// Encrypts texto with the transit key named llave and returns the ciphertext string the
        /// service sends back. The text is UTF-8 encoded and Base64'd, posted as {"plaintext":
        /// ...}, and the ciphertext field of the reply becomes the result; fnDecrypt undoes this.
        /// Any failure, whether from the network, a null texto or a malformed reply, ends as an
        /// ArgumentException carrying the inner message, which SQL Server raises as an error in the
        /// calling statement.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlFunction(DataAccess = DataAccessKind.Read, SystemDataAccess = SystemDataAccessKind.Read)]
        public static SqlString fnEncrypt(string url, string llave, string access_token, string texto)
        {
            string sResultado = "";
            try
            {
                // ServerCertificateValidationCallback is static, so this assignment affects every
                // HttpWebRequest in the AppDomain, not just this one; each entry point assigns the
                // same callback, so the order of calls does not matter.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado); //Validar certificados
                HttpWebRequest HttpWReq = null;
                HttpWebResponse HttpWResp = null;
                System.IO.Stream sPost = null;
                System.IO.StreamReader objReader = null;
                // Unlike creds, roles, config and mount, the transit methods add no "/v1/"
                // segment, so the caller's url must already hold any prefix the server needs: url
                // "base" with llave "k1" gives "base/transit/encrypt/k1".
                url = url + "/transit/encrypt";
                HttpWReq = (HttpWebRequest)WebRequest.Create(url + "/" + llave);
                HttpWReq.Method = "POST";
                HttpWReq.ContentType = "application/json; charset=UTF-8";
                HttpWReq.Accept = "application/json";
                HttpWReq.Headers["cache-control"] = "no-cache";
                // The transit endpoints get the token as a Bearer authorization header, whereas
                // the other procedures send it in X-Vault-Token.
                HttpWReq.Headers["authorization"] = "Bearer " + access_token;
                //encrypt datos
                string sInfo = "{" + String.Format("\"plaintext\": \"{0}\"", Base64Encode(texto)) + "}";
                // For texto "hola" the body is {"plaintext": "aG9sYQ=="}. ContentLength must equal
                // the bytes written, and because Base64 output is ASCII the byte count matches the
                // character count here.
                byte[] bytesInfo = System.Text.Encoding.UTF8.GetBytes(sInfo);
                HttpWReq.ContentLength = bytesInfo.Length;
                System.IO.Stream requestStream = HttpWReq.GetRequestStream();
                requestStream.Write(bytesInfo, 0, bytesInfo.Length);
                requestStream.Close();
                // Get response from server and process content.
                HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                // The whole body is read into memory before the status check, so the JSON is
                // parsed only after the stream is drained.
                sPost = HttpWResp.GetResponseStream();
                objReader = new StreamReader(sPost);
                string sResutadoRequest = objReader.ReadToEnd();

                // Only 200 OK counts as success here; a 204 or any other status that reaches this
                // check falls to the generic "Error" branch.
                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {
                    // Only data.ciphertext is taken from the reply; if the reply has no data
                    // object, the next line throws NullReferenceException, and the outer catch
                    // turns it into ArgumentException.
                    responseciphertext rret = JsonConvert.DeserializeObject<responseciphertext>(sResutadoRequest);
                    sResultado = rret.data.ciphertext;
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new ArgumentException("Unauthorized");
                }
                else
                {
                    throw new ArgumentException("Error");
                }

                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();
                return new SqlString(sResultado);
            }
            catch (System.Net.WebException ex)
            {

                // When the server answers with an error status, HttpWebRequest raises WebException
                // with ex.Response set; that response stream is opened and closed by the using
                // blocks, but its body is not read, so only ex.Message reaches SQL Server.
                // Stream.Null is used when there was no response at all, as on a connection
                // failure, so the using statement always has a stream to dispose.
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Every other exception, such as a JSON parse failure or ArgumentNullException for
                // a null texto, is rethrown as ArgumentException with the same message; the
                // original type and stack trace are not kept.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Reverse of fnEncrypt: posts texto unchanged as {"ciphertext": ...} to transit/decrypt
        /// under key llave, then Base64-decodes the returned plaintext back into a UTF-8 string, so
        /// a round trip of "hola" yields "hola" again.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlFunction(DataAccess = DataAccessKind.Read, SystemDataAccess = SystemDataAccessKind.Read)]
        public static SqlString fnDecrypt(string url, string llave, string access_token, string texto)
        {
            string sResultado = "";
            try
            {

                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);//Validar certificados

                HttpWebRequest HttpWReq = null;

                // Same url composition as fnEncrypt: url "base" with llave "k1" becomes
                // "base/transit/decrypt/k1".
                url = url + "/transit/decrypt";
                HttpWReq = (HttpWebRequest)WebRequest.Create(url + "/" + llave);
                HttpWReq.Method = "POST";
                HttpWReq.ContentType = "application/json; charset=UTF-8";
                HttpWReq.Accept = "application/json";
                HttpWReq.Headers["cache-control"] = "no-cache";
                HttpWReq.Headers["authorization"] = "Bearer " + access_token;
                // The ciphertext goes into the JSON as given, with no Base64 step, since it is
                // already the string the service produced.
                string sInfo = "{" + String.Format("\"ciphertext\": \"{0}\"", texto) + "}";
                byte[] bytesInfo = System.Text.Encoding.UTF8.GetBytes(sInfo);
                HttpWReq.ContentLength = bytesInfo.Length;
                System.IO.Stream requestStream = HttpWReq.GetRequestStream();
                requestStream.Write(bytesInfo, 0, bytesInfo.Length);
                requestStream.Close();
                // Get response from server and process content.
                HttpWebResponse HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                System.IO.Stream sPost = HttpWResp.GetResponseStream();
                StreamReader objReader = new StreamReader(sPost);
                string sResutadoRequest = objReader.ReadToEnd();

                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {
                    responseplaintext rret = JsonConvert.DeserializeObject<responseplaintext>(sResutadoRequest);
                    // The plaintext field holds Base64, so "aG9sYQ==" decodes to "hola"; a value
                    // that is not valid Base64 raises FormatException, which the outer catch
                    // rethrows as ArgumentException.
                    sResultado = Base64Decode(rret.data.plaintext);
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new ArgumentException("Unauthorized");
                }
                else
                {
                    throw new ArgumentException("Error");
                }
                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();
                return new SqlString(sResultado);
            }
            catch (System.Net.WebException ex)
            {
                // Same WebException handling as in fnEncrypt: the error body is not read, and only
                // ex.Message is passed on.
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
        #endregion

        #region // Procedimientos

        /// <summary>
        /// Procedure form of fnEncrypt with the same request and body. The ciphertext comes back in
        /// sMessage with status "ok", and every failure is reported as status "error" with a
        /// message instead of an exception, so a T-SQL caller must check status before using
        /// sMessage.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void encrypt(string url, string llave, string access_token, string texto, out string sMessage, out string status)
        {
            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);//Validar certificados
                HttpWebRequest HttpWReq = null;
                HttpWebResponse HttpWResp = null;
                System.IO.Stream sPost = null;
                StreamReader objReader = null;

                url = url + "/transit/encrypt";
                HttpWReq = (HttpWebRequest)WebRequest.Create(url + "/" + llave);
                HttpWReq.Method = "POST";
                HttpWReq.ContentType = "application/json; charset=UTF-8";
                HttpWReq.Accept = "application/json";
                HttpWReq.Headers["cache-control"] = "no-cache";
                HttpWReq.Headers["authorization"] = "Bearer " + access_token;

                //encrypt datos
                string sInfo = "{" + String.Format("\"plaintext\": \"{0}\"", Base64Encode(texto)) + "}";
                // The body and length are built exactly as in fnEncrypt, for example {"plaintext":
                // "aG9sYQ=="} for "hola".
                byte[] bytesInfo = System.Text.Encoding.UTF8.GetBytes(sInfo);
                HttpWReq.ContentLength = bytesInfo.Length;
                System.IO.Stream requestStream = HttpWReq.GetRequestStream();
                requestStream.Write(bytesInfo, 0, bytesInfo.Length);
                requestStream.Close();
                // Get response from server and process content.
                HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                sPost = HttpWResp.GetResponseStream();
                objReader = new StreamReader(sPost);
                string sResutadoRequest = objReader.ReadToEnd();

                //Validar respuestas..
                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {
                     // On success sMessage carries data rather than a message: it is the
                     // ciphertext itself.
                     responseciphertext rret = JsonConvert.DeserializeObject<responseciphertext>(sResutadoRequest);
                     sMessage = rret.data.ciphertext;
                     status = "ok";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    status = "error";
                    sMessage = "Unauthorized";
                }
                else
                {
                    status = "error";
                    sMessage = "error";
                }

                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();
            }
            catch (System.Net.WebException ex)
            {
                // C# requires both out parameters to be set on every exit path, so each catch
                // assigns them; sMessage receives the WebException text, and the response body is
                // discarded.
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    sMessage = ex.Message.ToString();
                    status = "error";
                }
            }
            catch (Exception ex)
            {
                // Catches everything else, including ArgumentNullException when texto is null, so
                // failures inside the try do not raise an error to SQL Server.
                status = "error";
                sMessage = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Procedure form of fnDecrypt: on 200 OK, sMessage holds the decoded plaintext and status
        /// is "ok"; otherwise status is "error" and sMessage describes the failure.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void decrypt(string url, string llave, string access_token, string texto, out string sMessage, out string status)
        {
            try
            {

                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);//Validar certificados

                HttpWebRequest HttpWReq = null;

                url = url + "/transit/decrypt";
                HttpWReq = (HttpWebRequest)WebRequest.Create(url + "/" + llave);
                HttpWReq.Method = "POST";
                HttpWReq.ContentType = "application/json; charset=UTF-8";
                HttpWReq.Accept = "application/json";
                HttpWReq.Headers["cache-control"] = "no-cache";
                HttpWReq.Headers["authorization"] = "Bearer " + access_token;

                // texto goes into the JSON untouched, so the ciphertext string from encrypt or
                // fnEncrypt can be passed as is.
                string sInfo = "{" + String.Format("\"ciphertext\": \"{0}\"", texto) + "}";
                byte[] bytesInfo = System.Text.Encoding.UTF8.GetBytes(sInfo);
                HttpWReq.ContentLength = bytesInfo.Length;
                System.IO.Stream requestStream = HttpWReq.GetRequestStream();
                requestStream.Write(bytesInfo, 0, bytesInfo.Length);
                requestStream.Close();
                // Get response from server and process content.
                HttpWebResponse HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                System.IO.Stream sPost = HttpWResp.GetResponseStream();
                StreamReader objReader = new StreamReader(sPost);
                string sResutadoRequest = objReader.ReadToEnd();

                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {
                    responseplaintext rret = JsonConvert.DeserializeObject<responseplaintext>(sResutadoRequest);
                    // A reply whose plaintext is not valid Base64 throws FormatException here,
                    // which ends in the general catch with status "error".
                    sMessage = Base64Decode(rret.data.plaintext);
                    status = "ok";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    status = "error";
                    sMessage = "Unauthorized";
                }
                else
                {
                    status = "error";
                    sMessage = "error";
                }

                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();

            }
            catch (System.Net.WebException ex)
            {
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    sMessage = ex.Message.ToString();
                    status = "error";
                }
            }
            catch (Exception ex)
            {
                status = "error";
                sMessage = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Reads a database credential pair with a GET from
        /// "&lt;url&gt;/v1/&lt;llave&gt;/creds/accesbdcliente" and returns it through password and
        /// username, with status and sMessage describing the outcome. On every error path both
        /// credential outputs are empty strings.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void creds(string url, string llave, string access_token, out string sMessage, out string status, out string password, out string username)
        {
            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);//Validar certificados

                // The outputs are cleared before any request, so the Unauthorized and generic
                // error branches can leave them empty without assigning them again.
                password = "";
                username = "";

                HttpWebRequest HttpWReq = null;
                HttpWebResponse HttpWResp = null;
                System.IO.Stream sPost = null;
                StreamReader objReader = null;
                // With url "base" and llave "database" the target is
                // "base/v1/database/creds/accesbdcliente"; the segment accesbdcliente is fixed in
                // the path.
                url = url + "/v1/" + llave + "/creds/accesbdcliente";
                HttpWReq = (HttpWebRequest)WebRequest.Create(url);
                HttpWReq.Method = "get";
                // This endpoint takes the token in the X-Vault-Token header rather than a Bearer
                // header, and no body is sent, so no ContentType or ContentLength is set.
                HttpWReq.Headers["X-Vault-Token"] = access_token;

                // Get response from server and process content.
                HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                sPost = HttpWResp.GetResponseStream();
                objReader = new StreamReader(sPost);
                string sResutadoRequest = objReader.ReadToEnd();

                //Validar respuestas..
                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {
                    // If the data object lacks password or username, that output comes back null
                    // while status is still "ok"; a missing data object throws and ends in the
                    // general catch.
                    responsecreds rret = JsonConvert.DeserializeObject<responsecreds>(sResutadoRequest);
                    password = rret.data.password;
                    username = rret.data.username;
                    sMessage = "Proceso realizado correctamente - creds";
                     status = "ok";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    status = "error";
                    sMessage = "Unauthorized";
                }
                else
                {
                    status = "error";
                    sMessage = "error";
                }

                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();
            }
            catch (System.Net.WebException ex)
            {
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    sMessage = ex.Message.ToString();
                    // The credentials are reset in the catch blocks because the exception may come
                    // before the assignments at the top of the try, and out parameters must be
                    // definitely assigned on exit.
                    password = "";
                    username = "";
                    status = "error";
                }
            }
            catch (Exception ex)
            {
                status = "error";
                sMessage = ex.Message.ToString();
                // Same reset for all other failures, for example an invalid url that makes
                // WebRequest.Create throw UriFormatException.
                password = "";
                username = "";
            }
        }

        /// <summary>
        /// Writes a role definition at "&lt;url&gt;/v1/&lt;llave&gt;/roles/accesbdcliente", posting
        /// sqlstr as the role's sql field. Its parameter order differs from the other procedures
        /// because sqlstr comes before access_token, so callers must pass the arguments in that
        /// order.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void roles(string url, string llave, string sqlstr, string access_token, out string sMessage, out string status)
        {
            try
            {

                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);//Validar certificados

                HttpWebRequest HttpWReq = null;
                HttpWebResponse HttpWResp = null;
                System.IO.Stream sPost = null;
                StreamReader objReader = null;
                // With url "base" and llave "database" the target becomes
                // "base/v1/database/roles/accesbdcliente".
                url = url + "/v1/" + llave + "/roles/accesbdcliente";
                HttpWReq = (HttpWebRequest)WebRequest.Create(url);
                HttpWReq.Method = "POST";
                HttpWReq.ContentType = "application/json; charset=UTF-8";
                HttpWReq.Accept = "application/json";
                HttpWReq.Headers["X-Vault-Token"] = access_token;

                // sqlstr is placed between the quotes verbatim; for sqlstr "SELECT 1" the body is
                // {"sql": "SELECT 1"}.
                string sInfo = "{" + String.Format("\"sql\": \"{0}\"", sqlstr) + "}";
                byte[] bytesInfo = System.Text.Encoding.UTF8.GetBytes(sInfo);
                HttpWReq.ContentLength = bytesInfo.Length;

                System.IO.Stream requestStream = HttpWReq.GetRequestStream();
                requestStream.Write(bytesInfo, 0, bytesInfo.Length);
                requestStream.Close();

                // Get response from server and process content.
                HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                sPost = HttpWResp.GetResponseStream();
                objReader = new StreamReader(sPost);
                // The reply is read to the end and discarded; only the status code decides the
                // outcome.
                objReader.ReadToEnd();

                //Validar respuestas..
                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {

                    sMessage = "Proceso realizado correctamente - roles";
                     status = "ok";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    status = "error";
                    sMessage = "Unauthorized";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.NoContent)
                {

                    // 204 No Content is treated like 200 OK, so a write answered with an empty
                    // reply also reports "ok".
                    sMessage = "Proceso realizado correctamente - roles";
                     status = "ok";
                }
                else
                {
                    status = "error";
                    sMessage = "error";
                }

                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();

            }
            catch (System.Net.WebException ex)
            {
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    sMessage = ex.Message.ToString();
                    status = "error";
                }
            }
            catch (Exception ex)
            {
                status = "error";
                sMessage = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Posts to "&lt;url&gt;/v1/&lt;llave&gt;/config/&lt;action&gt;", choosing the JSON body
        /// from action, and reports the outcome through status and sMessage; 200 and 204 both count
        /// as success.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void config(string url, string llave, string action, string sqlstr, string access_token, out string sMessage, out string status)
        {
            try
            {

                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);//Validar certificados

                HttpWebRequest HttpWReq = null;
                HttpWebResponse HttpWResp = null;
                System.IO.Stream sPost = null;
                System.IO.StreamReader objReader = null;
                // action becomes the last path segment: url "base", llave "database" and action
                // "connection" give "base/v1/database/config/connection".
                url = url + "/v1/" + llave + "/config/" + action;
                HttpWReq = (HttpWebRequest)WebRequest.Create(url);
                HttpWReq.Method = "POST";
                HttpWReq.ContentType = "application/json; charset=UTF-8";
                HttpWReq.Accept = "application/json";
                HttpWReq.Headers["cache-control"] = "no-cache";
                HttpWReq.Headers["X-Vault-Token"] = access_token;

                string sInfo = "";
                // Only "connection" and "lease" build a body. The comparison is case-sensitive, so
                // any other action, including "Connection", posts an empty body with ContentLength
                // 0.
                if (action == "connection")
                {
                    // sqlstr is wrapped as {"connection_string": "..."} with "\n\r" between the
                    // braces and the field, which JSON reads as whitespace; for a null sqlstr,
                    // String.Format inserts an empty string.
                    sInfo = "{" + "\n\r" + String.Format("\"connection_string\": \"{0}\"", sqlstr) + "\n\r" + "}";
                }
                else if (action == "lease")
                {
                    // An empty sqlstr selects the default body {"ttl": "12h", "max_ttl": "12h" },
                    // and any other text is posted as the complete body, so for lease the caller
                    // supplies whole JSON, not just a value. A null sqlstr is not equal to "" and
                    // passes through as null, so GetBytes below throws ArgumentNullException and
                    // the procedure reports status "error".
                    sInfo = sqlstr != "" ? sqlstr : @"{""ttl"": ""12h"", ""max_ttl"": ""12h"" }";
                }

                byte[] bytesInfo = System.Text.Encoding.UTF8.GetBytes(sInfo);
                HttpWReq.ContentLength = bytesInfo.Length;

                System.IO.Stream requestStream = HttpWReq.GetRequestStream();
                requestStream.Write(bytesInfo, 0, bytesInfo.Length);
                requestStream.Close();

                // Get response from server and process content.
                HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                sPost = HttpWResp.GetResponseStream();
                objReader = new StreamReader(sPost);
                objReader.ReadToEnd();

                //Validar respuestas..
                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {
                    // The success message names the action, for example "Proceso realizado
                    // correctamente - config/lease".
                    sMessage = "Proceso realizado correctamente - config/" + action;
                     status = "ok";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    status = "error";
                    sMessage = "Unauthorized";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.NoContent)
                {
                    sMessage = "Proceso realizado correctamente - config/" + action;
                     status = "ok";
                }
                else
                {
                    status = "error";
                    sMessage = "error";
                }

                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();

            }
            catch (System.Net.WebException ex)
            {
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    sMessage = ex.Message.ToString();
                    status = "error";
                }
            }
            catch (Exception ex)
            {
                status = "error";
                sMessage = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Creates or reads a secrets mount at "sys/mounts/&lt;llave&gt;", using method as the HTTP
        /// verb exactly as given. "GET" reads the mount's tune settings, and any other verb is sent
        /// with the body {"type": "mssql"}.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void mount(string url, string llave, string method, string access_token, out string sMessage, out string status)
        {
            try
            {

                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);//Validar certificados
                HttpWebRequest HttpWReq = null;
                HttpWebResponse HttpWResp = null;
                System.IO.Stream sPost = null;
                StreamReader objReader = null;
                // The "/tune" suffix is added only for the exact string "GET": url "base", llave
                // "database" and method "GET" give "base/v1/sys/mounts/database/tune", while
                // "POST" gives "base/v1/sys/mounts/database".
                url = url + "/v1/sys/mounts/" + llave + (method == "GET" ? "/tune" : "");
                HttpWReq = (HttpWebRequest)WebRequest.Create(url);
                HttpWReq.Method = method;
                HttpWReq.Headers["cache-control"] = "no-cache";
                HttpWReq.Headers["X-Vault-Token"] = access_token;

                string sInfo = "";
                // This check is case-sensitive like the one above, so "get" takes the body path
                // and gets no "/tune" suffix.
                if (method != "GET")
                {
                    HttpWReq.ContentType = "application/json; charset=UTF-8";
                    HttpWReq.Accept = "application/json";

                    // The mount type is fixed here; no parameter chooses another type.
                    sInfo = @"{ ""type"": ""mssql"" }";

                    byte[] bytesInfo = System.Text.Encoding.UTF8.GetBytes(sInfo);
                    HttpWReq.ContentLength = bytesInfo.Length;

                    System.IO.Stream requestStream = HttpWReq.GetRequestStream();
                    requestStream.Write(bytesInfo, 0, bytesInfo.Length);
                    requestStream.Close();
                }
                // The response is awaited only after the optional body has been written and its
                // stream closed; for "GET" no request stream is opened.
                HttpWResp = (HttpWebResponse)HttpWReq.GetResponse();
                sPost = HttpWResp.GetResponseStream();
                objReader = new StreamReader(sPost);
                objReader.ReadToEnd();


                //Validar respuestas..
                if (HttpWResp.StatusCode == HttpStatusCode.OK)
                {
                    sMessage = "Proceso realizado correctamente - mount - " + method;
                    status = "ok";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    status = "error";
                    sMessage = "Unauthorized";
                }
                else if (HttpWResp.StatusCode == HttpStatusCode.NoContent)
                {
                    // Same success rule as roles and config: 204 No Content counts as "ok", and
                    // the message echoes the method, for example "Proceso realizado correctamente
                    // - mount - POST".
                    sMessage = "Proceso realizado correctamente - mount - " + method;
                    status = "ok";
                }
                else
                {
                    status = "error";
                    sMessage = "error";
                }

                HttpWResp.Close();
                sPost.Dispose();
                objReader.Dispose();

            }
            catch (System.Net.WebException ex)
            {
                using (var stream = ex.Response != null ? ex.Response.GetResponseStream() : Stream.Null)
                using (var reader = new StreamReader(stream))
                {
                    sMessage = ex.Message.ToString();
                    status = "error";
                }
            }
            catch (Exception ex)
            {
                status = "error";
                sMessage = ex.Message.ToString();
            }
        }
        #endregion

        #region // Metodos - Funciones
        /// <summary>
        /// Every entry point installs this as the certificate callback. It accepts a server
        /// certificate only when the platform reports no policy errors, so a name mismatch, an
        /// untrusted chain or a missing certificate fails the request with a WebException.
        /// </summary>
        private static bool ValidarCertificado(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Any flag set in sslPolicyErrors yields false; the certificate and chain are not
            // inspected any further.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Turns text into Base64 of its UTF-8 bytes: "hola" becomes "aG9sYQ==" and "" becomes "".
        /// A null input throws ArgumentNullException from GetBytes.
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Inverse of Base64Encode, so "aG9sYQ==" gives "hola". Input that is not valid Base64
        /// throws FormatException and null throws ArgumentNullException; decoded bytes that are not
        /// valid UTF-8 are replaced by Encoding.UTF8 rather than rejected.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        #endregion
    }

    /// <summary>
    /// Shape of the creds reply: Newtonsoft.Json fills data from the JSON object under the "data"
    /// key and ignores other top-level keys.
    /// </summary>
    class responsecreds
    {
        public dataresponsecreds data { get; set; }
    }

    /// <summary>
    /// Holds the two credential fields the creds procedure copies to its outputs; each stays null
    /// if the reply omits it.
    /// </summary>
    public class dataresponsecreds
    {
        public string password { get; set; }
        public string username { get; set; }
    }

    /// <summary>
    /// Shape of a transit encrypt reply. request_id, lease_id and renewable are filled when
    /// present, but fnEncrypt and encrypt read only data.ciphertext.
    /// </summary>
    public class responseciphertext
    {
        public string request_id { get; set; }
        public string lease_id { get; set; }
        public bool renewable { get; set; }
        public dataresponseciphertext data { get; set; }
    }

    /// <summary>
    /// The ciphertext string here is returned to SQL callers unchanged.
    /// </summary>
    public class dataresponseciphertext
    {
        public string ciphertext { get; set; }
    }

    /// <summary>
    /// Shape of a transit decrypt reply, parallel to responseciphertext; fnDecrypt and decrypt read
    /// only data.plaintext.
    /// </summary>
    public class responseplaintext
    {
        public string request_id { get; set; }
        public string lease_id { get; set; }
        public bool renewable { get; set; }
        public dataresponseplaintext data { get; set; }
    }

    /// <summary>
    /// plaintext holds Base64, which the decrypt paths pass through Base64Decode before returning
    /// it.
    /// </summary>
    public class dataresponseplaintext
    {
        public string plaintext { get; set; }
    }
}
