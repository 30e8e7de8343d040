// Stand-in for a video capture device: draws each frame (a gradient that moves with the frame
// number, the frame number and the time) instead of reading a camera.
using System;
using System.Drawing;

namespace ZeusWebCam
{
    internal static class Camara
    {
        private static int numeroCuadro;

        public static Bitmap Cuadro(int ancho, int alto)
        {
            int numero = ++numeroCuadro;
            Bitmap cuadro = new Bitmap(Math.Max(ancho, 1), Math.Max(alto, 1));
            using (Graphics g = Graphics.FromImage(cuadro))
            {
                for (int x = 0; x < cuadro.Width; x += 4)
                {
                    int tono = (x * 255 / cuadro.Width + numero * 8) % 256;
                    using (SolidBrush brocha = new SolidBrush(Color.FromArgb(tono, 96, 255 - tono)))
                        g.FillRectangle(brocha, x, 0, 4, cuadro.Height);
                }
                g.DrawString("Cuadro " + numero + " " + DateTime.Now.ToString("HH:mm:ss.fff"), SystemFonts.DefaultFont, Brushes.White, 4, 4);
            }
            return cuadro;
        }
    }
}
