using System;
using System.IO;
using System.Text;
using System.Xml.Xsl;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using global::Log.Service.Contract.Constants;

namespace SelloCFDI
{
    public class SelloCFDI
    {
        #region Cadena original y sello

        /// <summary>
        /// Transforma el XML con la hoja XSLT del SAT y regresa la cadena original; "" si falla.
        /// </summary>
        public string ObtenerCadenaOriginal(string ArchivoXML, string FormaXSLT)
        {
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(FormaXSLT);
                StringWriter salida = new StringWriter();
                xslt.Transform(ArchivoXML, null, salida);
                return salida.ToString();
            }
            catch (Exception ex)
            {
                global::Log.Service.Manager.LogManager.Instance.Write("SelloCFDI.ObtenerCadenaOriginal: " + ex.Message, LogMessageType.Error);
                return "";
            }
        }

        /// <summary>
        /// Sella la cadena original con la llave privada (.key PKCS#8 cifrado) en RSA-SHA256 y regresa el sello en
        /// base 64; "" si la llave no se puede abrir (contraseña incorrecta) o falla la firma.
        /// </summary>
        public string SellaCadena256(string RutaKey, string PwdKey, string CadenaOriginal)
        {
            try
            {
                AsymmetricKeyParameter llave = PrivateKeyFactory.DecryptKey(PwdKey.ToCharArray(), File.ReadAllBytes(RutaKey));
                ISigner firma = SignerUtilities.GetSigner("SHA256withRSA");
                firma.Init(true, llave);
                byte[] datos = Encoding.UTF8.GetBytes(CadenaOriginal);
                firma.BlockUpdate(datos, 0, datos.Length);
                return Convert.ToBase64String(firma.GenerateSignature());
            }
            catch (Exception ex)
            {
                global::Log.Service.Manager.LogManager.Instance.Write("SelloCFDI.SellaCadena256: " + ex.Message, LogMessageType.Error);
                return "";
            }
        }

        #endregion
    }
}
