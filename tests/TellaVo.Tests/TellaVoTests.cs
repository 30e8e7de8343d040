using System;
using System.Xml;
using TellaVo;
using TellaVo.Clases;
using TellaVo._Code.General;
using Xunit;

namespace TellaVo.Tests
{
    /// <summary>The shared toolbox of the service: parameters XML, the settings cipher, text cleaning.</summary>
    public class TellaVoTests
    {
        [Fact]
        public void ParametrosAdicionales_SeLeenYEditan()
        {
            var xml = new ClsXMLFile("<parametros_adicionales><facturador_electronico> Facture Colombia </facturador_electronico><guardar_log>1</guardar_log>" +
                                     "<correo>a@x.com</correo><correo></correo><correo>b@x.com</correo></parametros_adicionales>");

            Assert.Equal("Facture Colombia", xml.GetValueNodo("parametros_adicionales/facturador_electronico"));
            Assert.Equal("c:\\temp\\", xml.GetValueNodo("parametros_adicionales/ruta_log", "c:\\temp\\"));
            Assert.Equal("a@x.com|b@x.com", xml.GetValuesNodo("parametros_adicionales/correo", '|', "ninguno"));
            Assert.Equal("ninguno", xml.GetValuesNodo("parametros_adicionales/telefono", '|', "ninguno"));
            Assert.True(xml.existValueInNodes("parametros_adicionales/correo", "b@x"));

            xml.editValueNodo("parametros_adicionales/guardar_log", "0");
            Assert.Contains("<guardar_log>0</guardar_log>", xml.GetXMLAsString());
            Assert.Throws<NullReferenceException>(() => xml.editValueNodo("parametros_adicionales/no_existe", "1"));
        }

        [Fact]
        public void IniCrypt_CifraYDescifraConLaClaveDelCodigo()
        {
            string cifrado = IniCryptClass.Encode("Data Source=127.0.0.1;Password=ñandú");

            Assert.NotEqual("Data Source=127.0.0.1;Password=ñandú", cifrado);
            Assert.Equal(0, Convert.FromBase64String(cifrado).Length % 8);
            Assert.Equal("Data Source=127.0.0.1;Password=ñandú", IniCryptClass.Decode(cifrado));
            Assert.ThrowsAny<Exception>(() => IniCryptClass.Decode(Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6, 7 })));
        }

        [Fact]
        public void RemoveControlCharacters_QuitaControlesYEscapaAmpersand()
        {
            Assert.Equal("a b&amp;c&amp;d&lt;", _Code.General.Helper.RemoveControlCharacters("a\t b\r\n&c&amp;d&lt;\u0007"));
            Assert.Equal("ab&c", Utilities.Helper.RemoveControlCharacters("a\tb\r\n&c"));
            Assert.Null(_Code.General.Helper.RemoveControlCharacters(null));
        }
    }
}
