// Stand-in for the DirectShow capture class ("V2"): shows generated frames in the preview control
// and hands a frame to Click() as a bottom-up 24 bpp buffer from CoTaskMem, like a sample grabber.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZeusWebCam;

namespace draroVel.Clases
{
    public class WebCampCapture : IDisposable
    {
        public int Width;
        public int Height;
        public int Stride;
        private PictureBox vista;
        private Timer temporizador;

        public WebCampCapture(int iDeviceNum, int iWidth, int iHeight, short iBPP, Control hControl)
        {
            Width = iWidth;
            Height = iHeight;
            Stride = ((Width * iBPP / 8) + 3) & ~3;
            vista = hControl as PictureBox;
            temporizador = new Timer();
            temporizador.Interval = 100;
            temporizador.Tick += (s, e) => { if (vista != null) vista.Image = Camara.Cuadro(vista.Width, vista.Height); };
            temporizador.Start();
        }

        /// <summary>
        /// Captura un cuadro; el llamador libera el buffer con Marshal.FreeCoTaskMem.
        /// </summary>
        public IntPtr Click()
        {
            using (Bitmap cuadro = Camara.Cuadro(Width, Height))
            {
                cuadro.RotateFlip(RotateFlipType.Rotate180FlipX);
                BitmapData datos = cuadro.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                IntPtr buffer = Marshal.AllocCoTaskMem(Stride * Height);
                byte[] fila = new byte[Stride];
                for (int y = 0; y < Height; y++)
                {
                    Marshal.Copy(datos.Scan0 + y * datos.Stride, fila, 0, Math.Min(Stride, Math.Abs(datos.Stride)));
                    Marshal.Copy(fila, 0, buffer + y * Stride, Stride);
                }
                cuadro.UnlockBits(datos);
                return buffer;
            }
        }

        public void Dispose()
        {
            if (temporizador != null)
            {
                temporizador.Stop();
                temporizador.Dispose();
                temporizador = null;
            }
        }
    }
}
