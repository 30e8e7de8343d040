// Stand-in for the tax-authority and e-invoicing provider servers that 006_TellaVo calls (SOAP and REST), on 127.0.0.1.
// Usage: mono Providers.exe <port> [name=value ...]   (the name=value pairs are read by the providers: Rutas.Valor)
//
// How to add a provider: add ONE file to stubs/Providers (e.g. Innapsis.cs) and edit no other file. It starts with a
// comment saying which provider server it stands in for, and holds a public class with a public parameterless
// constructor implementing IProveedor; Program finds every such class by reflection and lets it register its routes:
//
//   public class Innapsis : IProveedor
//   {
//       public void Registrar(Rutas rutas)
//       {
//           rutas.Agregar("POST", "/innapsis/api/login", Login);      // exact path (case-insensitive)
//           rutas.Agregar("GET", "/innapsis/api/documento/*", Estado); // "*" at the end: any path under it
//       }
//       static void Login(Peticion p, HttpListenerResponse r) { Rutas.Responder(r, 200, "application/json", "{...}"); }
//   }
//
// The longest matching route answers; method "*" takes any method; nothing matching answers 404. Requests are served one
// at a time, so a provider's static state needs no lock. Print little: the tests read nothing of this program's output.
using System;
using System.Linq;
using System.Net;

namespace Providers
{
    public class Program
    {
        public static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8090;
            var rutas = new Rutas(args.Skip(1).ToArray());
            foreach (Type tipo in typeof(Program).Assembly.GetTypes().Where(t => typeof(IProveedor).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
                ((IProveedor)Activator.CreateInstance(tipo)).Registrar(rutas);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            Console.WriteLine("Providers stand-in on http://127.0.0.1:" + puerto + "/ (" + rutas.Cantidad + " routes)");
            while (true)
            {
                HttpListenerContext contexto = listener.GetContext();
                try
                {
                    rutas.Atender(contexto);
                }
                catch (Exception ex)
                {
                    try { Rutas.Responder(contexto.Response, 500, "text/plain", ex.ToString()); } catch (Exception) { }
                }
            }
        }
    }
}
