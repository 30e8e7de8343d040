/*
 * Runs LorbeNor's FTP operations against python3's pyftpdlib, which serves a temp root folder on a
 * free local port with write permission for user usr. A second temp folder holds local files. Each
 * test builds a new LorbeNor per remote path and checks the results directly in the served folder.
 * Dispose kills the server and deletes both folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using Tests.Shared;
using Xunit;

namespace LorbeNor.Tests
{
    /// <summary>Runs the FTP jobs against Debian's pyftpdlib on 127.0.0.1.</summary>
    public class LorbeNorTests : IDisposable
    {
        private readonly string raiz = Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N"));
        private readonly string local = Path.Combine(Path.GetTempPath(), "loc" + Guid.NewGuid().ToString("N"));
        private readonly int puerto = StandIn.FreePort();
        private readonly Process servidor;

        public LorbeNorTests()
        {
            Directory.CreateDirectory(raiz);
            Directory.CreateDirectory(local);
            servidor = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {puerto} -u usr -P pwd -d {raiz} -w") { UseShellExecute = false, RedirectStandardError = true });
            // Waits until the server accepts connections, so the first FTP call does not fail.
            StandIn.WaitForPort(puerto);
        }

        public void Dispose() { servidor.Kill(); servidor.Dispose(); Directory.Delete(raiz, true); Directory.Delete(local, true); }

        /// <summary>
        /// Inside namespace LorbeNor.Tests, LorbeNor names the namespace, so the class needs
        /// global::.
        /// </summary>
        private global::LorbeNor.LorbeNor Ftp(string ruta) => new global::LorbeNor.LorbeNor("127.0.0.1", puerto, "usr", "pwd", true, ruta);

        [Fact]
        public void UploadCheckDownloadRenameDelete()
        {
            File.WriteAllText(Path.Combine(local, "factura.txt"), "linea1\r\nlinea2\r\n");
            // The path uses a backslash and its folders do not exist yet. The upload must still
            // land in salida/2024 under the root.
            Ftp("salida\\2024").cargarArchivoFtp(local, "factura.txt", true);
            Assert.Equal("linea1\r\nlinea2\r\n", File.ReadAllText(Path.Combine(raiz, "salida", "2024", "factura.txt")));

            Assert.True(Ftp("salida/2024").existeArchivoFtp("factura.txt"));
            Assert.False(Ftp("salida/2024").existeArchivoFtp("otra.txt"));

            string bajado = Path.Combine(local, "bajado.txt");
            // For descargar and renombrarArchivoFtp, the path includes the file name itself.
            Ftp("salida/2024/factura.txt").descargar(bajado);
            Assert.Equal("linea1\r\nlinea2\r\n", File.ReadAllText(bajado));

            Assert.True(Ftp("salida/2024/factura.txt").renombrarArchivoFtp("enviada.txt"));
            Assert.True(File.Exists(Path.Combine(raiz, "salida", "2024", "enviada.txt")));

            // With an empty path, the file is named relative to the root.
            Ftp("").eliminarArchivoFtp("salida/2024/enviada.txt");
            Assert.False(File.Exists(Path.Combine(raiz, "salida", "2024", "enviada.txt")));
        }

        [Fact]
        public void CrearArchivoAndDirectorios()
        {
            // The three nested folders are created in one call.
            Ftp("a/b/c").crearDirectorios();
            Assert.True(Directory.Exists(Path.Combine(raiz, "a", "b", "c")));
            var carpeta = Ftp("a/b");
            carpeta.crearArchivoFtp("contenido", "nuevo.txt", false);
            Assert.Equal("contenido", File.ReadAllText(Path.Combine(raiz, "a", "b", "nuevo.txt")));
            carpeta.crearArchivoFtp("otro", "segundo.txt", false);
            Assert.Equal("otro", File.ReadAllText(Path.Combine(raiz, "a", "b", "segundo.txt")));
        }
    }
}
