/*
 * Checks the static helpers of ZenrilinCriptographic with fixed inputs. Triple DES text goes to
 * upper-case hex and back through both the out-parameter DB_ forms and the returning FN_ forms.
 * Base64 and the MD5-named encode and decode pair round-trip accented text, and FN_MD5 gives
 * lowercase hex.
 */
using Xunit;

namespace BrileZa.Tests
{
    /// <summary>ZenrilinCriptographic with its keys as shipped.</summary>
    public class CriptographicTests
    {
        [Fact]
        public void TripleDes_EncryptsToHexAndBack()
        {
            string hex;
            ZenrilinCriptographic.DB_SimpleTripleDes("Factura 0001-7!!", out hex);
            // The 16-byte input comes out as exactly 32 hex digits, that is 16 bytes, so an input
            // that already fills two 8-byte blocks gains no extra block.
            Assert.Matches("^[0-9A-F]{32}$", hex);
            // DB_ and FN_ give the same hex for the same text, so encryption here is deterministic
            // for a given input.
            Assert.Equal(hex, ZenrilinCriptographic.FN_SimpleTripleDes("Factura 0001-7!!"));
            string texto;
            ZenrilinCriptographic.DB_SimpleTripleDesDecrypt(hex, out texto);
            Assert.Equal("Factura 0001-7!!", texto);
            Assert.Equal("Factura 0001-7!!", ZenrilinCriptographic.FN_SimpleTripleDesDecrypt(hex));
        }

        [Fact]
        public void TripleDes_TextNotMultipleOfEight_ComesBackTheSame()
        {
            string hex, texto;
            ZenrilinCriptographic.DB_SimpleTripleDes("Factura 12", out hex);
            ZenrilinCriptographic.DB_SimpleTripleDesDecrypt(hex, out texto);
            // Ten characters don't fill the second 8-byte block, yet nothing of the fill may
            // remain after decrypting.
            Assert.Equal("Factura 12", texto);
            Assert.Equal("Factura 12", ZenrilinCriptographic.FN_SimpleTripleDesDecrypt(hex));
        }

        [Fact]
        public void Base64AndMd5_RoundTripAndHash()
        {
            Assert.Equal("Año Ñandú", ZenrilinCriptographic.FN_DecryptBase64(ZenrilinCriptographic.FN_EncryptBase64("Año Ñandú")));
            // FN_MD5 writes the digest as lowercase hex; this is the standard MD5 of "abc".
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ZenrilinCriptographic.FN_MD5("abc"));
            string cifrado = ZenrilinCriptographic.ZenrilinFW_MD5_Encode("clave de usuario ñ");
            // Unlike a hash, the MD5-named encode is reversible: its output differs from the input
            // but decodes back to it.
            Assert.NotEqual("clave de usuario ñ", cifrado);
            Assert.Equal("clave de usuario ñ", ZenrilinCriptographic.ZenrilinFW_MD5_Decode(cifrado));
        }
    }
}
