// Stand-in for the Zeus Identity Manager sign-in server: one realm of the realm file named by the server URL given
// to Configure (file:///ruta/zim.xml or a plain path). The file holds the realm's clients, roles and users:
//   <zim><realm name="master">
//     <client id="draroVel" secret="..."/>  <role name="ZEUS.DRAROVEL.ROL.ADMIN"/>
//     <user username="ana" password="..." email="..." givenName="Ana">
//       <role>ZEUS.DRAROVEL.ROL.ADMIN</role> <application>draroVel</application> </user>
//   </realm></zim>
// Tokens are "datos.firma": the type, realm, client, user and expiry, signed with HMAC-SHA256 and the client's secret.
// Roles created through CreateRole are written back to the file.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Zeus.IdentityManager.Api
{
    internal class Reino
    {
        private static readonly object candado = new object();
        private static readonly TimeSpan vidaAcceso = TimeSpan.FromMinutes(5), vidaRefresco = TimeSpan.FromMinutes(30);
        private readonly string ruta, nombre;
        private readonly XElement reino;

        private Reino(string ruta, string nombre, XElement reino) { this.ruta = ruta; this.nombre = nombre; this.reino = reino; }

        public static Reino Cargar(string serverUrl, string realm)
        {
            if (string.IsNullOrEmpty(serverUrl))
                throw new ArgumentException("Zeus Identity Manager: no se ha configurado la URL del servidor.");
            Uri uri;
            string ruta = Uri.TryCreate(serverUrl, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : serverUrl;
            if (!File.Exists(ruta))
                throw new ArgumentException("Zeus Identity Manager: no se pudo conectar con el servidor " + serverUrl + ".");
            XElement elemento;
            lock (candado)
                elemento = XDocument.Load(ruta).Root.Elements("realm").FirstOrDefault(r => (string)r.Attribute("name") == realm);
            if (elemento == null)
                throw new ArgumentException("Zeus Identity Manager: Realm does not exist: " + realm);
            return new Reino(ruta, realm, elemento);
        }

        public void ValidarCliente(string clientId, string clientSecret)
        {
            if (Secreto(clientId, clientSecret) == null)
                throw new ArgumentException("Zeus Identity Manager: unauthorized_client: credenciales de cliente inválidas.");
        }

        private string Secreto(string clientId, string clientSecret)
        {
            XElement cliente = reino.Elements("client").FirstOrDefault(c => (string)c.Attribute("id") == clientId);
            return cliente != null && (string)cliente.Attribute("secret") == clientSecret ? clientSecret : null;
        }

        private XElement Usuario(string usuario)
        {
            return reino.Elements("user").FirstOrDefault(u => usuario != null && ((string)u.Attribute("username")).Equals(usuario, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Null when the user exists and the password is hers, else the error the sign-in window shows.</summary>
        public string ValidarClave(string usuario, string clave)
        {
            XElement u = Usuario(usuario);
            return u != null && (string)u.Attribute("password") == clave ? null : "Usuario o contraseña inválidos.";
        }

        public IUserInfo Informacion(string usuario)
        {
            XElement u = Usuario(usuario);
            return new UserInfo
            {
                Username = (string)u.Attribute("username"),
                Email = (string)u.Attribute("email") ?? "",
                GivenName = (string)u.Attribute("givenName") ?? "",
                Roles = u.Elements("role").Select(r => r.Value).ToArray(),
                Aplications = u.Elements("application").Select(a => a.Value).ToArray()
            };
        }

        public string Emitir(string clientId, string clientSecret, string usuario, string tipo)
        {
            DateTime vence = DateTime.UtcNow + (tipo == "access" ? vidaAcceso : vidaRefresco);
            string datos = string.Join("|", tipo, nombre, clientId, (string)Usuario(usuario).Attribute("username"), vence.Ticks, Guid.NewGuid().ToString("N"));
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(datos)) + "." + Firma(clientSecret, datos);
        }

        /// <summary>The user a token of this type was issued to, when its signature, realm, client and expiry hold; else null.</summary>
        public string Validar(string clientId, string clientSecret, string token, string tipo)
        {
            string secreto = Secreto(clientId, clientSecret);
            string[] partes = (token ?? "").Split('.');
            if (secreto == null || partes.Length != 2)
                return null;
            string datos;
            try { datos = Encoding.UTF8.GetString(Convert.FromBase64String(partes[0])); }
            catch (FormatException) { return null; }
            string[] campos = datos.Split('|');
            if (Firma(secreto, datos) != partes[1] || campos.Length != 6 || campos[0] != tipo || campos[1] != nombre || campos[2] != clientId
                || new DateTime(long.Parse(campos[4]), DateTimeKind.Utc) <= DateTime.UtcNow || Usuario(campos[3]) == null)
                return null;
            return campos[3];
        }

        public bool CrearRol(string rol)
        {
            lock (candado)
            {
                XDocument documento = XDocument.Load(ruta);
                XElement elemento = documento.Root.Elements("realm").First(r => (string)r.Attribute("name") == nombre);
                if (elemento.Elements("role").Any(r => (string)r.Attribute("name") == rol))
                    return false;
                elemento.Add(new XElement("role", new XAttribute("name", rol)));
                documento.Save(ruta);
                return true;
            }
        }

        private static string Firma(string secreto, string datos)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secreto)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(datos)));
        }
    }
}
