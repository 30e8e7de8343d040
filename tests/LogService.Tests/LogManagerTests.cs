/*
 * Tests LogManager.Instance and LogDomain writing to a temp folder. The file is named after the
 * log plus "_a" for an even month or "_b" for an odd one. It starts with today's date, and Close
 * ends it with an end marker.
 */
using System;
using System.IO;
using Log.Service.Contract.Constants;
using Log.Service.Domain;
using Log.Service.Manager;
using Xunit;

namespace LogService.Tests
{
    public class LogManagerTests
    {
        [Fact]
        public void InitializeWriteHeaderClose_WritesFileNamedByMonth()
        {
            string dir = Path.Combine(Path.GetTempPath(), "logtest" + Guid.NewGuid().ToString("N"));
            LogManager.Instance.InitializeLog("Ventas", dir, LogLevel.Normal);
            LogManager.Instance.WriteHeader("Aplicacion");
            LogManager.Instance.Write("linea escrita", LogMessageType.Traces, "Guardar", "Pedidos.cs");
            // DebugMode is above the Normal level set at InitializeLog, so this line must not
            // appear.
            LogManager.Instance.Write("no pasa el nivel", LogMessageType.DebugMode, "", "");
            LogManager.Instance.Close();

            // For example, March (3) gives Ventas_b.log and April gives Ventas_a.log.
            string archivo = Path.Combine(dir, "Ventas_" + (DateTime.Today.Month % 2 == 0 ? "a" : "b") + ".log");
            string[] lineas = File.ReadAllLines(archivo);
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), lineas[0]);
            Assert.Contains(lineas, l => l.Trim() == "Aplicacion");
            Assert.Contains(lineas, l => l.EndsWith("[Pedidos.Guardar] - linea escrita"));
            Assert.DoesNotContain(lineas, l => l.Contains("no pasa el nivel"));
            Assert.Equal("##LOG_EOF##", lineas[lineas.Length - 1]);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WriteHeader_AfterAFailedStart_StartsTheLog()
        {
            string bloqueo = Path.Combine(Path.GetTempPath(), "logtest" + Guid.NewGuid().ToString("N"));
            // A plain file at this path makes the folder under it impossible to create, so
            // InitializeLog throws.
            File.WriteAllText(bloqueo, "");
            var log = new LogDomain();
            Assert.ThrowsAny<Exception>(() => log.InitializeLog("Ventas", Path.Combine(bloqueo, "logs")));
            File.Delete(bloqueo);
            // Once the file is gone, WriteHeader must open the log that the failed InitializeLog
            // never started.
            log.WriteHeader("Aplicacion");
            log.Write("linea escrita");

            string[] lineas = File.ReadAllLines(Path.Combine(bloqueo, "logs", "Ventas_" + (DateTime.Today.Month % 2 == 0 ? "a" : "b") + ".log"));
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), lineas[0]);
            Assert.EndsWith("linea escrita", lineas[lineas.Length - 1]);
            Directory.Delete(bloqueo, true);
        }
    }
}
