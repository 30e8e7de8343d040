using System;
using WelveLor;
using Xunit;

namespace WelveLor.Tests
{
    // Sin llave Sentinel ni archivo de licencia en esta maquina: cada verificacion rechaza.
    public class LicenciaTests
    {
        [Fact]
        public void ProcessLight_SinArchivoDeLicencia_RechazaElModulo()
        {
            string error;
            int resultado;
            ZImpKey.ProcessLight("ZEUSWEBSERVICES", "MODULO29", out error, out resultado);
            Assert.Equal(0, resultado);
            Assert.Equal("DISCO DURO INVALID TIPO DE LICENCIA INVALIDA", error);
        }

        [Fact]
        public void ReturnVctoVersionLicencias_SinLlaveNiArchivo_DevuelvenEX()
        {
            ClsSeguridadServer o = new ClsSeguridadServer();
            Assert.Equal("EX", o.ReturnVcto("", 49, true));
            Assert.Equal("EX", o.ReturnVersion("", 49, false));
            Assert.Equal("EX", o.ReturnLicencias("", 49, true));
        }

        [Fact]
        public void ProcessOVyMI_FueraDeSqlServer_FallanAlEnviarElResultado()
        {
            Exception ov = Record.Exception(() => ZImpKey.ProcessOV("", 1));
            Exception mi = Record.Exception(() => ZImpKey.ProcessMI());
            // SendResult abre su conexion propia antes de exportar la tabla; aqui no hay servidor.
            Assert.Contains("ZImpKey.SendResult", ov.StackTrace);
            Assert.Contains("ZImpKey.SendResult", mi.StackTrace);
        }
    }
}
