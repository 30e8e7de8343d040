using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using System.Xml.Serialization;

namespace Tests.Shared
{
    /// <summary>
    /// An ASP.NET application domain over a copy of the service's site (GUIDE section 6), for code that needs
    /// HttpContext.Current or the site's Web.config: the provider classes behind the licence check.
    /// The test project references 006_TellaVo/TellaVo.csproj and compiles this file. Usage:
    /// <code>
    ///   using (var proveedores = new ProvidersStandIn())
    ///   using (var sitio = new AspNetHost(proveedores: proveedores.Port, ajustes: new Dictionary&lt;string, string&gt; { { "Clave", "valor" } }))
    ///   {
    ///       SoapResponse r = sitio.Run(() => ProcesarPeticiones_Innapsis.Procesar(request));
    ///   }
    /// </code>
    /// The copy (a temp folder, <see cref="Sitio"/>) holds the .asmx and the site's Web.config with 127.0.0.1:8090 (provider
    /// stand-ins) and 127.0.0.1,14330 (SQL Server stand-in) turned into the given ports, its log folder in the copy and the
    /// given appSettings set; its bin/ is a link to a folder holding TellaVo.dll and its dependencies (by default the
    /// test's own output folder, so that the test assembly is in the site's bin too).
    /// Run calls one static method inside the site's domain with HttpContext.Current set; its arguments are evaluated
    /// here and passed over (serializable values as they are, other classes such as SoapRequest/SoapResponse through
    /// XmlSerializer), the same for its result. A static method of the test can hold several steps. What it throws is
    /// thrown here. A method the test can't name (internal) is called by name: <c>sitio.Run&lt;DataTable&gt;("TellaVo.Clases.Procedimientos", "Sp_DocumentoConsulta", a, b, c)</c>.
    /// </summary>
    public sealed class AspNetHost : IDisposable
    {
        public string Sitio { get; }
        private readonly Runner runner;

        public AspNetHost(int proveedores = 8090, int sql = 14330, IDictionary<string, string> ajustes = null)
        {
            Sitio = CopiarSitio(AppDomain.CurrentDomain.BaseDirectory, proveedores, sql, ajustes);
            runner = (Runner)ApplicationHost.CreateApplicationHost(typeof(Runner), "/", Sitio);
        }

        /// <summary>The repository root (the folder holding Program.sln).</summary>
        public static string Raiz()
        {
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(raiz, "Program.sln"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            return raiz;
        }

        /// <summary>Copies the site (.asmx, templates, Web.config with the given ports and settings) to a temp folder whose bin/ links to BIN.</summary>
        public static string CopiarSitio(string bin, int proveedores, int sql, IDictionary<string, string> ajustes)
        {
            string origen = Path.Combine(Raiz(), "006_TellaVo", "src", "TellaVo");
            string sitio = Path.Combine(Path.GetTempPath(), "sitio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sitio);
            // Every site file but the sources and the build output: the .asmx, templates, reports, schemas.
            foreach (string archivo in Directory.GetFiles(origen, "*", SearchOption.AllDirectories))
            {
                string relativo = archivo.Substring(origen.Length + 1);
                if (relativo.EndsWith(".cs") || relativo.StartsWith("bin/") || relativo.StartsWith("obj/") || relativo == "Web.config") continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(sitio, relativo)));
                File.Copy(archivo, Path.Combine(sitio, relativo));
            }
            var config = new XmlDocument();
            config.LoadXml(File.ReadAllText(Path.Combine(origen, "Web.config"))
                .Replace("127.0.0.1:8090", "127.0.0.1:" + proveedores).Replace("127.0.0.1,14330", "127.0.0.1," + sql)
                .Replace("/tmp/TellaVo/Log", Path.Combine(sitio, "Log")));
            XmlNode appSettings = config.SelectSingleNode("/configuration/appSettings");
            foreach (var ajuste in ajustes ?? new Dictionary<string, string>())
            {
                var add = (XmlElement)appSettings.SelectSingleNode("add[@key='" + ajuste.Key + "']");
                if (add == null)
                {
                    add = (XmlElement)appSettings.AppendChild(config.CreateElement("add"));
                    add.SetAttribute("key", ajuste.Key);
                }
                add.SetAttribute("value", ajuste.Value);
            }
            config.Save(Path.Combine(sitio, "Web.config"));
            Process.Start(new ProcessStartInfo("ln", "-s \"" + bin.TrimEnd('/') + "\" \"" + Path.Combine(sitio, "bin") + "\"") { UseShellExecute = false }).WaitForExit();
            return sitio;
        }

        public T Run<T>(Expression<Func<T>> llamada)
        {
            return (T)Llamar(llamada.Body);
        }

        public void Run(Expression<Action> llamada)
        {
            Llamar(llamada.Body);
        }

        /// <summary>Calls a static method by name, for one the test can't name (internal); it must not be overloaded.
        /// TIPO is the full name of its class, in the assembly named like its first namespace part, or assembly-qualified.</summary>
        public T Run<T>(string tipo, string metodo, params object[] argumentos)
        {
            return (T)Valor.Desenvolver(runner.Invocar(tipo, metodo, null, argumentos.Select(Valor.Envolver).ToArray()));
        }

        private object Llamar(Expression cuerpo)
        {
            while (cuerpo is UnaryExpression) cuerpo = ((UnaryExpression)cuerpo).Operand;
            var llamada = cuerpo as MethodCallExpression;
            if (llamada == null || llamada.Object != null) throw new ArgumentException("Run takes one call of a static method: " + cuerpo);
            object[] argumentos = llamada.Arguments.Select(a => Valor.Envolver(Expression.Lambda<Func<object>>(Expression.Convert(a, typeof(object))).Compile()())).ToArray();
            Type[] tipos = llamada.Method.GetParameters().Select(p => p.ParameterType).ToArray();
            return Valor.Desenvolver(runner.Invocar(llamada.Method.DeclaringType.AssemblyQualifiedName, llamada.Method.Name,
                tipos.Select(t => t.AssemblyQualifiedName).ToArray(), argumentos));
        }

        public void Dispose()
        {
            try { runner.Descargar(); } catch (Exception) { }
            try { Directory.Delete(Sitio, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        /// <summary>Lives in the site's domain: sets HttpContext.Current and calls the method.</summary>
        public sealed class Runner : MarshalByRefObject
        {
            public override object InitializeLifetimeService() { return null; }

            public object Invocar(string tipo, string metodo, string[] tipos, object[] argumentos)
            {
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest("/", "", new StringWriter()));
                const BindingFlags estaticos = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
                Type clase = Type.GetType(tipo, false) ?? Type.GetType(tipo + ", " + tipo.Split('.')[0], true);
                MethodInfo m = tipos == null ? clase.GetMethod(metodo, estaticos)
                                             : clase.GetMethod(metodo, estaticos, null, tipos.Select(t => Type.GetType(t, true)).ToArray(), null);
                try
                {
                    return Valor.Envolver(m.Invoke(null, argumentos.Select(Valor.Desenvolver).ToArray()));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public void Descargar() { HttpRuntime.UnloadAppDomain(); }
        }

        /// <summary>A value of a class that is not serializable, carried between the domains as XML.</summary>
        [Serializable]
        private sealed class Valor
        {
            public string Tipo, Xml;

            public static object Envolver(object v)
            {
                if (v == null || v.GetType().IsSerializable || v is MarshalByRefObject) return v;
                var texto = new StringWriter();
                new XmlSerializer(v.GetType()).Serialize(texto, v);
                return new Valor { Tipo = v.GetType().AssemblyQualifiedName, Xml = texto.ToString() };
            }

            public static object Desenvolver(object v)
            {
                var valor = v as Valor;
                return valor == null ? v : new XmlSerializer(Type.GetType(valor.Tipo, true)).Deserialize(new StringReader(valor.Xml));
            }
        }
    }
}
