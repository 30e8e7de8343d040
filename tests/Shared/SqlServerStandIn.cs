using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

namespace Tests.Shared
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer/start: its own MariaDB data dir in a temp folder, the given
    /// schema scripts loaded into the database, SqlServer.exe on a free port of 127.0.0.1) and stops both on Dispose.
    /// The test project references stubs/SqlServer/SqlServer.csproj so that SqlServer.exe sits beside the tests.
    /// Script paths are taken from the repository root.
    /// </summary>
    public sealed class SqlServerStandIn : IDisposable
    {
        public const string User = "sa", Password = "StandIn_1";
        public int Port { get; }
        public string Database { get; }
        public string ConnectionString { get; }
        private readonly string raiz, carpeta;

        public SqlServerStandIn(string database, params string[] scripts)
        {
            Database = database;
            Port = StandIn.FreePort();
            ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=" + User + ";Password=" + Password;
            raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(raiz, "Program.sln"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            carpeta = Path.Combine(Path.GetTempPath(), "sqlserver-" + Guid.NewGuid().ToString("N"));
            string argumentos = "\"" + carpeta + "\" " + Port + " \"" + database + "\" " + User + " " + Password;
            foreach (string s in scripts) argumentos += " \"" + Path.Combine(raiz, s) + "\"";
            string salida = Script("start", argumentos, 120000);
            if (salida != null)
            {
                Dispose();
                throw new InvalidOperationException("The SqlServer stand-in did not start: " + salida);
            }
        }

        private string Script(string nombre, string argumentos, int milisegundos)
        {
            return Ejecutar(Path.Combine(raiz, "stubs", "SqlServer", nombre), argumentos, milisegundos);
        }

        /// <summary>The first value of SQL (values as @p0, @p1, ...) on the database of CADENA: what a test reads back.</summary>
        public static object Scalar(string cadena, string sql, params object[] valores)
        {
            using (var cn = new SqlConnection(cadena))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Runs the bash script RUTA (with SQLSERVER_EXE naming the SqlServer.exe beside the tests); null when it
        /// ends well in time, else what it printed.</summary>
        public static string Ejecutar(string ruta, string argumentos, int milisegundos)
        {
            var inicio = new ProcessStartInfo("bash", "\"" + ruta + "\" " + argumentos)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            inicio.EnvironmentVariables["SQLSERVER_EXE"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            using (Process p = Process.Start(inicio))
            {
                var error = p.StandardError.ReadToEndAsync();
                var texto = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(milisegundos)) { p.Kill(); return "timed out"; }
                return p.ExitCode == 0 ? null : texto.Result + error.Result;
            }
        }

        public void Dispose()
        {
            Script("stop", "\"" + carpeta + "\"", 60000);
            try { Directory.Delete(carpeta, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
