using System.Drawing;
using System.Windows.Forms;

namespace draroVel
{
    /// <summary>
    /// Visor de varias imágenes: cada zPictureBox va en su propio panel dentro del visor, y una
    /// imagen agregada en uno de ellos se suma como imagen adicional.
    /// </summary>
    public class zVisorImagenes : FlowLayoutPanel
    {
        public zVisorImagenes()
        {
            this.AutoScroll = true;
        }

        public void agregarImagenAdicional(Image imagen)
        {
            if (imagen == null)
                return;
            Panel panel = new Panel { Size = new Size(110, 110) };
            zPictureBox picture = new zPictureBox { Dock = DockStyle.Fill, Image = imagen, SizeMode = PictureBoxSizeMode.Zoom };
            panel.Controls.Add(picture);
            this.Controls.Add(panel);
        }
    }
}
