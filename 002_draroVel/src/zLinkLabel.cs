using System.Windows.Forms;

namespace draroVel
{
    /// <summary>
    /// Enlace del framework.
    /// </summary>
    public class zLinkLabel : LinkLabel
    {
        /// <summary>
        /// True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.
        /// </summary>
        public bool Traducir { get; set; } = true;
    }
}
