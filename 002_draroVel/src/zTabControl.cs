/*
 * Subclasses TabControl with no added members; the constructor just runs designer initialization.
 */
using System.Windows.Forms;

namespace draroVel
{
    public partial class zTabControl : TabControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public zTabControl()
        {
            // Creates the components container that Dispose later releases.
            InitializeComponent();
        }
    }
}
