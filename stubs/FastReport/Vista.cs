// Stand-in for the FastReport .NET preview: a user control with the preview tool bar (one button per
// PreviewButtons flag that Buttons holds) over the prepared report's text, and the plain form that shows it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        private readonly ToolStrip barra = new ToolStrip();
        private readonly TextBox texto = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font("Monospace", 9f) };
        private PreviewButtons botones = PreviewButtons.All;
        private Report reporte;

        public PreviewControl()
        {
            foreach (PreviewButtons b in Enum.GetValues(typeof(PreviewButtons)))
            {
                if (b == PreviewButtons.None || b == PreviewButtons.All) continue;
                ToolStripButton boton = new ToolStripButton(b.ToString()) { Tag = b };
                boton.Click += Boton_Click;
                barra.Items.Add(boton);
            }
            Controls.Add(texto);
            Controls.Add(barra);
        }

        public Utils.UIStyle UIStyle { get; set; }

        public PreviewButtons Buttons
        {
            get { return botones; }
            set { botones = value; foreach (ToolStripItem i in barra.Items) i.Visible = (value & (PreviewButtons)i.Tag) != 0; }
        }

        internal void Mostrar(Report r)
        {
            reporte = r;
            texto.Text = r.Texto();
        }

        private void Boton_Click(object sender, EventArgs e)
        {
            // Only Print and Close act here, and every other button does nothing. In FastReport
            // each preview button runs its own command, such as save, find or zoom.
            PreviewButtons b = (PreviewButtons)((ToolStripItem)sender).Tag;
            if (b == PreviewButtons.Print && reporte != null) reporte.Print();
            if (b == PreviewButtons.Close && FindForm() != null) FindForm().Close();
        }
    }
}

namespace FastReport
{
    internal class FormaVista : Form
    {
        internal FormaVista(Report r, PreviewButtons botones)
        {
            Text = "Vista previa - " + (r.FileName ?? r.Name);
            Width = 800;
            Height = 600;
            Preview.PreviewControl vista = new Preview.PreviewControl { Dock = DockStyle.Fill, Buttons = botones };
            Controls.Add(vista);
            vista.Mostrar(r);
        }
    }
}
