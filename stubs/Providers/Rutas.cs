// Stand-in for the provider servers (see Program.cs): the route table each provider file registers into.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Providers
{
    /// <summary>One provider's routes; implemented once per provider file, found by Program through reflection.</summary>
    public interface IProveedor
    {
        void Registrar(Rutas rutas);
    }

    /// <summary>A request as a route sees it: the listener's request, its path and its body read as UTF-8 text.</summary>
    public sealed class Peticion
    {
        public HttpListenerRequest Http { get; internal set; }
        public string Ruta { get; internal set; }
        public string Cuerpo { get; internal set; }
        /// <summary>The SOAPAction header without quotes (SOAP 1.1), or the action parameter of the content type (SOAP 1.2).</summary>
        public string AccionSoap
        {
            get
            {
                string accion = Http.Headers["SOAPAction"];
                if (accion == null && Http.ContentType != null)
                    accion = Http.ContentType.Split(';').Select(s => s.Trim()).Where(s => s.StartsWith("action=")).Select(s => s.Substring(7)).FirstOrDefault();
                return accion == null ? "" : accion.Trim('"');
            }
        }
    }

    public delegate void Manejador(Peticion peticion, HttpListenerResponse respuesta);

    public sealed class Rutas
    {
        private readonly List<Tuple<string, string, Manejador>> rutas = new List<Tuple<string, string, Manejador>>();
        private readonly Dictionary<string, string> valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Rutas(string[] argumentos)
        {
            foreach (string a in argumentos.Where(a => a.Contains("=")))
                valores[a.Substring(0, a.IndexOf('='))] = a.Substring(a.IndexOf('=') + 1);
        }

        public int Cantidad { get { return rutas.Count; } }

        /// <summary>The value given as name=value on the command line, else the default.</summary>
        public string Valor(string nombre, string defecto)
        {
            string valor;
            return valores.TryGetValue(nombre, out valor) ? valor : defecto;
        }

        /// <summary>Adds a route: method ("*" any), path (ending in "*": any path under it).</summary>
        public void Agregar(string metodo, string ruta, Manejador manejador)
        {
            rutas.Add(Tuple.Create(metodo, ruta, manejador));
        }

        internal void Atender(HttpListenerContext contexto)
        {
            HttpListenerRequest http = contexto.Request;
            string ruta = http.Url.AbsolutePath;
            var elegida = rutas.Where(r => (r.Item1 == "*" || r.Item1.Equals(http.HttpMethod, StringComparison.OrdinalIgnoreCase)) &&
                                           (r.Item2.EndsWith("*") ? ruta.StartsWith(r.Item2.TrimEnd('*'), StringComparison.OrdinalIgnoreCase)
                                                                  : ruta.Equals(r.Item2, StringComparison.OrdinalIgnoreCase)))
                               .OrderByDescending(r => r.Item2.Length).FirstOrDefault();
            if (elegida == null)
            {
                Responder(contexto.Response, 404, "text/plain", "No route for " + http.HttpMethod + " " + ruta);
                return;
            }
            string cuerpo;
            using (var lector = new StreamReader(http.InputStream, Encoding.UTF8)) cuerpo = lector.ReadToEnd();
            elegida.Item3(new Peticion { Http = http, Ruta = ruta, Cuerpo = cuerpo }, contexto.Response);
        }

        /// <summary>Writes the answer (UTF-8) and closes it.</summary>
        public static void Responder(HttpListenerResponse respuesta, int estado, string tipo, string cuerpo)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(cuerpo ?? "");
            respuesta.StatusCode = estado;
            respuesta.ContentType = tipo + "; charset=utf-8";
            respuesta.ContentLength64 = bytes.Length;
            respuesta.OutputStream.Write(bytes, 0, bytes.Length);
            respuesta.Close();
        }
    }
}
