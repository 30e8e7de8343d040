/*
 * Calls two shared helpers directly, without a host: the settings cipher round-trips a connection
 * string through Base64 text, and two RemoveControlCharacters variants handle ampersands
 * differently.
 */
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
        public void IniCrypt_CifraYDescifraConLaClaveDelCodigo()
        {
            string cifrado = IniCryptClass.Encode("Data Source=127.0.0.1;Password=ñandú");

            Assert.NotEqual("Data Source=127.0.0.1;Password=ñandú", cifrado);
            // Cipher output comes in whole 8-byte blocks, and a 7-byte input fails to decode.
            Assert.Equal(0, Convert.FromBase64String(cifrado).Length % 8);
            Assert.Equal("Data Source=127.0.0.1;Password=ñandú", IniCryptClass.Decode(cifrado));
            Assert.ThrowsAny<Exception>(() => IniCryptClass.Decode(Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6, 7 })));
        }

        [Fact]
        public void RemoveControlCharacters_QuitaControlesYEscapaAmpersand()
        {
            // This variant drops controls and escapes a bare &, leaving existing entities alone.
            // The other variant keeps & as it is.
            Assert.Equal("a b&amp;c&amp;d&lt;", _Code.General.Helper.RemoveControlCharacters("a\t b\r\n&c&amp;d&lt;\u0007"));
            Assert.Equal("ab&c", Utilities.Helper.RemoveControlCharacters("a\tb\r\n&c"));
            Assert.Null(_Code.General.Helper.RemoveControlCharacters(null));
        }
    }
}
