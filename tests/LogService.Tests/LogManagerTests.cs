using System;
using System.IO;
using Log.Service.Contract.Constants;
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
            // DebugMode is below LogLevel.Normal, so this line must not reach the file.
            LogManager.Instance.Write("no pasa el nivel", LogMessageType.DebugMode, "", "");
            LogManager.Instance.Close();

            // The suffix alternates with the month's parity: even months write "_a", odd months
            // "_b". For example, March (3) gives Ventas_b.log.
            string archivo = Path.Combine(dir, "Ventas_" + (DateTime.Today.Month % 2 == 0 ? "a" : "b") + ".log");
            string[] lineas = File.ReadAllLines(archivo);
            // The first line is today's date as dd/MM/yyyy. After Close the last line is
            // "##LOG_EOF##".
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), lineas[0]);
            Assert.Contains(lineas, l => l.Trim() == "Aplicacion");
            Assert.Contains(lineas, l => l.EndsWith("[Pedidos.Guardar] - linea escrita"));
            Assert.DoesNotContain(lineas, l => l.Contains("no pasa el nivel"));
            Assert.Equal("##LOG_EOF##", lineas[lineas.Length - 1]);
            Directory.Delete(dir, true);
        }
    }
}
