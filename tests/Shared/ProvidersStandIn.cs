using System;

namespace Tests.Shared
{
    /// <summary>
    /// Starts stubs/Providers (the provider servers' stand-in) on a free port of 127.0.0.1 and stops it on Dispose.
    /// The test project references stubs/Providers/Providers.csproj so that Providers.exe sits beside the tests.
    /// Usage: <c>using (var proveedores = new ProvidersStandIn("innapsis.usuario=demo")) { ... proveedores.Url ... }</c>;
    /// the name=value pairs are handed to the providers (Rutas.Valor).
    /// </summary>
    public sealed class ProvidersStandIn : IDisposable
    {
        private readonly StandIn proceso;
        public int Port { get { return proceso.Port; } }
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public ProvidersStandIn(params string[] valores)
        {
            proceso = new StandIn("Providers.exe", p => p + " " + string.Join(" ", valores));
        }

        public void Dispose() { proceso.Dispose(); }
    }
}
