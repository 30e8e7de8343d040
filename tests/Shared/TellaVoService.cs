using System;
using System.Collections.Generic;
using System.IO;

namespace Tests.Shared
{
    /// <summary>
    /// Starts the invoicing service over HTTP with 006_TellaVo/start (nginx + fastcgi-mono-server4, the SQL Server stand-in
    /// loaded with 006_TellaVo/db/facturacion.sql, stubs/Providers) on free ports of 127.0.0.1 and stops it all on Dispose.
    /// The site is a copy (AspNetHost.CopiarSitio) whose bin/ links to 006_TellaVo/src/TellaVo/bin, with the given
    /// appSettings. The test project references TellaVo.csproj, stubs/SqlServer and stubs/Providers so that all is built.
    /// Usage: <c>using (var servicio = new TellaVoService()) { ... servicio.Url ... }</c> (Url: the .asmx address).
    /// </summary>
    public sealed class TellaVoService : IDisposable
    {
        public int Port { get; }
        public int Proveedores { get; }
        public int Sql { get; }
        public string Sitio { get; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/ZenrilinServicioWebFactura.asmx"; } }

        public TellaVoService(IDictionary<string, string> ajustes = null)
        {
            Port = StandIn.FreePort();
            Proveedores = StandIn.FreePort();
            Sql = StandIn.FreePort();
            string raiz = AspNetHost.Raiz();
            Sitio = AspNetHost.CopiarSitio(Path.Combine(raiz, "006_TellaVo", "src", "TellaVo", "bin"), Proveedores, Sql, ajustes);
            string salida = Script("start", Port + " \"" + Sitio + "\" " + Proveedores, 180000);
            if (salida != null)
            {
                Dispose();
                throw new InvalidOperationException("The service did not start: " + salida);
            }
        }

        private static string Script(string nombre, string argumentos, int milisegundos)
        {
            return SqlServerStandIn.Ejecutar(Path.Combine(AspNetHost.Raiz(), "006_TellaVo", nombre), argumentos, milisegundos);
        }

        public void Dispose()
        {
            Script("stop", Port.ToString(), 60000);
            foreach (string carpeta in new[] { Sitio, Path.Combine(Path.GetTempPath(), "tellavo-" + Port) })
                try { Directory.Delete(carpeta, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
