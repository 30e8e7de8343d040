// Stand-in for a Vault-style secrets server: only the routes 016_ConnectKeyVault calls, on 127.0.0.1.
// Usage: mono Vault.exe <port> <token>
// transit/encrypt|decrypt/{key} (with or without /v1, Bearer token): AES-256-CBC with a key created per key name.
// /v1/{mount}/creds/{role}, /v1/{mount}/roles/{role}, /v1/{mount}/config/{action}, /v1/sys/mounts/{mount}[/tune] (X-Vault-Token).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Vault
{
    public class Program
    {
        static string token;
        static readonly Dictionary<string, byte[]> llaves = new Dictionary<string, byte[]>();
        static readonly Dictionary<string, JObject> montajes = new Dictionary<string, JObject>();
        static readonly Dictionary<string, JObject> configuracion = new Dictionary<string, JObject>();
        static readonly Dictionary<string, string> roles = new Dictionary<string, string>();
        static int credenciales;

        public static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8200;
            token = args.Length > 1 ? args[1] : "root";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            Console.WriteLine("Vault stand-in on 127.0.0.1:" + puerto);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Atender(ctx); }
                catch (Exception ex) { Responder(ctx, 500, new JObject { ["errors"] = new JArray(ex.Message) }); }
            }
        }

        static void Atender(HttpListenerContext ctx)
        {
            string ruta = ctx.Request.Url.AbsolutePath.Trim('/');
            if (ruta.StartsWith("v1/")) ruta = ruta.Substring(3);
            string[] partes = ruta.Split('/');
            string cuerpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            JObject json = cuerpo.Trim().Length > 0 ? JObject.Parse(cuerpo) : new JObject();

            // Transit calls are checked only against a Bearer Authorization header and other
            // routes only against X-Vault-Token, while Vault accepts either header on any route.
            string dado = partes[0] == "transit" ? (ctx.Request.Headers["authorization"] ?? "").Replace("Bearer ", "") : ctx.Request.Headers["X-Vault-Token"];
            if (dado != token) { Responder(ctx, 401, new JObject { ["errors"] = new JArray("permission denied") }); return; }

            if (partes.Length == 3 && partes[0] == "transit" && partes[1] == "encrypt")
            {
                byte[] plano = Convert.FromBase64String((string)json["plaintext"]);
                Responder(ctx, 200, new JObject { ["data"] = new JObject { ["ciphertext"] = "vault:v1:" + Convert.ToBase64String(Cifrar(partes[2], plano, true)) } });
            }
            else if (partes.Length == 3 && partes[0] == "transit" && partes[1] == "decrypt")
            {
                string cifrado = (string)json["ciphertext"];
                if (cifrado == null || !cifrado.StartsWith("vault:v1:")) { Responder(ctx, 400, new JObject { ["errors"] = new JArray("invalid ciphertext") }); return; }
                byte[] plano = Cifrar(partes[2], Convert.FromBase64String(cifrado.Substring(9)), false);
                Responder(ctx, 200, new JObject { ["data"] = new JObject { ["plaintext"] = Convert.ToBase64String(plano) } });
            }
            else if (partes.Length == 4 && partes[0] == "sys" && partes[1] == "mounts" && partes[3] == "tune")
            {
                if (!montajes.ContainsKey(partes[2])) { Responder(ctx, 400, new JObject { ["errors"] = new JArray("cannot tune '" + partes[2] + "'") }); return; }
                // Both lease TTLs are fixed here whatever the mount was tuned to, unlike Vault,
                // which reports the mount's own values.
                Responder(ctx, 200, new JObject { ["default_lease_ttl"] = 2764800, ["max_lease_ttl"] = 2764800, ["type"] = montajes[partes[2]]["type"] });
            }
            else if (partes.Length == 3 && partes[0] == "sys" && partes[1] == "mounts")
            {
                if (ctx.Request.HttpMethod == "DELETE") montajes.Remove(partes[2]);
                else montajes[partes[2]] = json;
                Responder(ctx, 204, null);
            }
            else if (partes.Length == 3 && partes[1] == "config")
            {
                if (!montajes.ContainsKey(partes[0])) { Responder(ctx, 404, new JObject { ["errors"] = new JArray("no handler for route '" + ruta + "'") }); return; }
                configuracion[partes[0] + "/" + partes[2]] = json;
                Responder(ctx, 204, null);
            }
            else if (partes.Length == 3 && partes[1] == "roles")
            {
                if (!montajes.ContainsKey(partes[0])) { Responder(ctx, 404, new JObject { ["errors"] = new JArray("no handler for route '" + ruta + "'") }); return; }
                roles[partes[0] + "/" + partes[2]] = (string)json["sql"];
                Responder(ctx, 204, null);
            }
            else if (partes.Length == 3 && partes[1] == "creds")
            {
                if (!roles.ContainsKey(partes[0] + "/" + partes[2])) { Responder(ctx, 400, new JObject { ["errors"] = new JArray("unknown role: " + partes[2]) }); return; }
                credenciales++;
                byte[] azar = new byte[18];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(azar);
                // No database user is created and the lease is fixed at twelve hours, whereas
                // Vault runs the role's statements to create the user.
                Responder(ctx, 200, new JObject { ["lease_duration"] = 43200, ["data"] = new JObject { ["username"] = "v-" + partes[2] + "-" + credenciales, ["password"] = Convert.ToBase64String(azar) } });
            }
            else Responder(ctx, 404, new JObject { ["errors"] = new JArray() });
        }

        /// <summary>
        /// Keys live only in memory and use AES-256-CBC with the IV in front, unlike Vault's
        /// persisted GCM keys; a key name first seen on decrypt gets a fresh key here, where Vault
        /// errors.
        /// </summary>
        static byte[] Cifrar(string nombre, byte[] datos, bool cifrar)
        {
            byte[] llave;
            lock (llaves)
            {
                if (!llaves.TryGetValue(nombre, out llave))
                {
                    llave = new byte[32];
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(llave);
                    llaves[nombre] = llave;
                }
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = llave;
                if (cifrar)
                {
                    aes.GenerateIV();
                    byte[] c = aes.CreateEncryptor().TransformFinalBlock(datos, 0, datos.Length);
                    byte[] r = new byte[16 + c.Length];
                    Buffer.BlockCopy(aes.IV, 0, r, 0, 16);
                    Buffer.BlockCopy(c, 0, r, 16, c.Length);
                    return r;
                }
                byte[] iv = new byte[16];
                Buffer.BlockCopy(datos, 0, iv, 0, 16);
                aes.IV = iv;
                return aes.CreateDecryptor().TransformFinalBlock(datos, 16, datos.Length - 16);
            }
        }

        static void Responder(HttpListenerContext ctx, int estado, JObject json)
        {
            ctx.Response.StatusCode = estado;
            if (json != null)
            {
                byte[] b = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(b, 0, b.Length);
            }
            ctx.Response.Close();
        }
    }
}
