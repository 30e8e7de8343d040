/*
 * FreePort asks the system for an unused loopback port. The constructor starts the exe under mono
 * with argumentos(Port), then blocks in WaitForPort until a connection succeeds. Dispose kills the
 * process if it is still running and releases it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests.Shared
{
    /// <summary>Starts a stand-in program (a .exe beside the test assembly) under Mono on 127.0.0.1 and stops it.</summary>
    public sealed class StandIn : IDisposable
    {
        public int Port { get; }
        private readonly Process proceso;

        public StandIn(string exe, Func<int, string> argumentos)
        {
            Port = FreePort();
            string ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            proceso = Process.Start(new ProcessStartInfo("mono", "\"" + ruta + "\" " + argumentos(Port)) { UseShellExecute = false, RedirectStandardOutput = true });
            WaitForPort(Port);
        }

        public static int FreePort()
        {
            // Port 0 makes the system pick a free port; the listener is stopped at once so that
            // the child can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        public static void WaitForPort(int port)
        {
            // With 300 tries 100 ms apart, the program has about 30 seconds to listen before
            // TimeoutException.
            for (int i = 0; i < 300; i++)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return; } }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("Nothing listens on 127.0.0.1:" + port);
        }

        public void Dispose()
        {
            // InvalidOperationException is swallowed so that Dispose still goes on to release the
            // process object.
            try { if (!proceso.HasExited) proceso.Kill(); } catch (InvalidOperationException) { }
            proceso.Dispose();
        }
    }
}
