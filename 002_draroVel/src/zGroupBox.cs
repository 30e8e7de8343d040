/*
 * A GroupBox whose InitializeComponent sets a transparent background and a fixed foreground color.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace draroVel
{
    public class zGroupBox : GroupBox
    {
        private IContainer components;

        public zGroupBox()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.FromArgb(50, 91, 137);
            this.ResumeLayout(false);
        }
    }
}
