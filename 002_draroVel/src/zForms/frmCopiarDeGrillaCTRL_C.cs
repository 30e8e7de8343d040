/*
 * Offers three buttons that copy grid content to the clipboard as tab-separated text: the current
 * cell, the current row, or a header line followed by every row. mGrid must be set before any
 * button is clicked, because each handler reads it directly. Every copy ends in copiar, which
 * closes the window.
 */
namespace draroVel.zForms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Ventana de Ctrl+C de zGrid: copia al portapapeles la celda actual, la fila actual o toda la
    /// grilla (columnas visibles, separadas por tabulador).
    /// </summary>
    public class frmCopiarDeGrillaCTRL_C : zForm
    {
        /// <summary>
        /// Assigned through mGrid; it stays null until the caller sets it.
        /// </summary>
        zGrid grid;
        public Button btnCelda = new Button { Text = "Celda" };
        public Button btnFila = new Button { Text = "Fila" };
        public Button btnGrilla = new Button { Text = "Grilla" };

        public zGrid mGrid
        {
            get { return grid; }
            set { grid = value; }
        }

        public frmCopiarDeGrillaCTRL_C()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { btnCelda, btnFila, btnGrilla });
            this.Controls.Add(panel);
            panel.BringToFront();
            this.Text = "Copiar";
            btnCelda.Click += btnCelda_Click;
            btnFila.Click += btnFila_Click;
            btnGrilla.Click += btnGrilla_Click;
        }

        private void btnCelda_Click(object sender, EventArgs e)
        {
            // Needs a current cell. Convert.ToString turns a null value into an empty string,
            // which copiar does not place on the clipboard.
            copiar(Convert.ToString(grid.CurrentCell.Value));
        }

        private void btnFila_Click(object sender, EventArgs e)
        {
            copiar(textoFila(grid.CurrentRow));
        }

        private void btnGrilla_Click(object sender, EventArgs e)
        {
            copiar(textoGrilla());
        }

        /// <summary>
        /// Takes only the visible columns, in the order of the Columns collection rather than
        /// on-screen order, and joins them with tabs.
        /// </summary>
        private string textoFila(DataGridViewRow fila)
        {
            List<string> celdas = new List<string>();
            foreach (DataGridViewColumn columna in grid.Columns)
                if (columna.Visible) celdas.Add(Convert.ToString(fila.Cells[columna.Index].Value));
            return string.Join("\t", celdas);
        }

        private string textoGrilla()
        {
            List<string> lineas = new List<string>();
            List<string> titulos = new List<string>();
            foreach (DataGridViewColumn columna in grid.Columns)
                if (columna.Visible) titulos.Add(columna.HeaderText);
            lineas.Add(string.Join("\t", titulos));
            // The new-row placeholder is skipped so that no blank trailing line is copied.
            foreach (DataGridViewRow fila in grid.Rows)
                if (!fila.IsNewRow) lineas.Add(textoFila(fila));
            return string.Join(Environment.NewLine, lineas);
        }

        private void copiar(string texto)
        {
            // Empty text leaves the clipboard untouched, since Clipboard.SetText rejects empty
            // strings; the window closes in either case.
            if (!string.IsNullOrEmpty(texto))
                Clipboard.SetText(texto);
            ConfirmarAlSalir = false;
            Close();
        }
    }
}
