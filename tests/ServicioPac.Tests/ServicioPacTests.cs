using Xunit;

namespace ServicioPac.Tests
{
    public class ServicioPacTests
    {
        [Fact]
        public void TimbrarAndCancelar_SetTheirTexts()
        {
            var pac = new global::ServicioPac.ServicioPac();
            Assert.Null(pac.Ack);
            pac.Timbrar("u", "p", "", "", "", "a.xml", true, "c.cer", "c.key", "k", "");
            Assert.Equal("contenido del archivo de timbrado ", pac.Ack);
            Assert.Equal("error", pac.DescripcionError);
            Assert.Equal("num de error", pac.CodigoError);
            pac.cancelaCFDi("u", "p", "", "", "", "a.xml", true, "c.cer", "c.key", "k", "UUID", "02");
            Assert.Equal("contenido del acuse de cancelación ", pac.Ack);
        }
    }
}
