/*
 * Checks that General.Encode changes the text, and that both this project's IniCryptClass.Decode
 * and TellaVo's give back the original, so the two sides agree on the encoded form.
 */
using RenriTo;
using Xunit;

namespace RenriTo.Tests
{
    public class GeneralTests
    {
        [Fact]
        public void Encode_GivesTheTextThatDecodesBack()
        {
            string encriptado;
            General.Encode("clave secreta", out encriptado);
            Assert.NotEqual("clave secreta", encriptado);
            Assert.Equal("clave secreta", IniCryptClass.Decode(encriptado));
        }

        [Fact]
        public void Encode_GivesTheTextThatTheServiceDecodes()
        {
            string encriptado;
            General.Encode("clave secreta", out encriptado);
            Assert.Equal("clave secreta", TellaVo.IniCryptClass.Decode(encriptado));
        }
    }
}
