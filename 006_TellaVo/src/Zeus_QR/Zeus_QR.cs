using System.Drawing;
using System.Drawing.Imaging;
using QRCoder;

namespace Zeus_QR
{
    /// <summary>
    /// Writes a QR code of a text as a JPEG file. tamaño is the number of pixels of each module.
    /// </summary>
    public class Zeus_QR
    {
        public void GenerarQR(string texto, string rutaArchivo, int tamaño)
        {
            using (QRCodeGenerator generador = new QRCodeGenerator())
            using (QRCodeData datos = generador.CreateQrCode(texto, QRCodeGenerator.ECCLevel.Q))
            using (QRCode codigo = new QRCode(datos))
            using (Bitmap imagen = codigo.GetGraphic(tamaño))
            {
                imagen.Save(rutaArchivo, ImageFormat.Jpeg);
            }
        }
    }
}
