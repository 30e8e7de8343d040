/*
 * Builds a form entirely in code for publishing a .FRX report and reviewing its publication
 * history, with ZReporte doing the catalog work. The text in txtCodigo is the report key that
 * every ZReporte call receives. Publishing, stepping to the previous or next version, and leaving
 * the code field all end by calling listarLog, which reloads the grid from ZReporte.listarLog for
 * that code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FRNetToVB6
{
    /// <summary>
    /// Formulario para publicar un archivo .FRX en el catálogo de reportes (ZeusFW_spReportes), moverse entre sus
    /// versiones publicadas y ver el historial de publicaciones.
    /// </summary>
    public class FrmPublicarRpt : Form
    {
        #region "Controles"

        private TextBox txtCodigo = new TextBox();
        private TextBox txtArchivo = new TextBox();
        private TextBox txtObservaciones = new TextBox();
        private CheckBox chkEstandar = new CheckBox();
        private CheckBox chkEspecial = new CheckBox();
        private Button btnExaminar = new Button();
        private Button btnPublicar = new Button();
        private Button btnAnterior = new Button();
        private Button btnSiguiente = new Button();
        private DataGridView dgvLog = new DataGridView();

        #endregion

        public FrmPublicarRpt()
        {
            this.Text = "Publicar Reporte";
            this.Width = 640;
            this.Height = 480;
            // agregar gives every control the same 23-pixel height; the labels are created inline
            // and are not kept in fields.
            agregar(new Label(), "Código", 12, 15, 90);
            agregar(txtCodigo, "", 110, 12, 200);
            agregar(new Label(), "Archivo .FRX", 12, 45, 90);
            agregar(txtArchivo, "", 110, 42, 400);
            agregar(btnExaminar, "...", 515, 41, 40);
            agregar(new Label(), "Observaciones", 12, 75, 90);
            agregar(txtObservaciones, "", 110, 72, 445);
            agregar(chkEstandar, "Actualizar estándar", 110, 100, 150);
            agregar(chkEspecial, "Actualizar especial", 270, 100, 150);
            agregar(btnPublicar, "Publicar", 110, 130, 100);
            agregar(btnAnterior, "< Anterior", 220, 130, 100);
            agregar(btnSiguiente, "Siguiente >", 330, 130, 100);
            // The grid is anchored on all four sides so it grows with the form; it is read-only
            // and hides the new-row line, so it only displays the log.
            dgvLog.SetBounds(12, 165, 600, 265);
            dgvLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvLog.ReadOnly = true;
            dgvLog.AllowUserToAddRows = false;
            this.Controls.Add(dgvLog);

            // Leaving the code field loads that report's history right away, before any button is
            // pressed.
            txtCodigo.Leave += txtCodigo_Leave;
            btnExaminar.Click += btnExaminar_Click;
            btnPublicar.Click += btnPublicar_Click;
            btnAnterior.Click += btnAnterior_Click;
            btnSiguiente.Click += btnSiguiente_Click;
        }

        private void agregar(Control control, string texto, int x, int y, int ancho)
        {
            control.Text = texto;
            control.SetBounds(x, y, ancho, 23);
            this.Controls.Add(control);
        }

        #region "Eventos"

        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            listarLog();
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            // The grid is reloaded after the call so that it shows the history as it stands after
            // the call.
            ZReporte.getPreviousUpdate(txtCodigo.Text);
            listarLog();
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            ZReporte.getNextUpdate(txtCodigo.Text);
            listarLog();
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // If the dialog is cancelled, txtArchivo keeps its previous value.
                dlg.Filter = "Reportes FastReport (*.frx)|*.frx";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtArchivo.Text = dlg.FileName;
                }
            }
        }

        private void btnPublicar_Click(object sender, EventArgs e)
        {
            // The check runs before any ZReporte call. A code of only spaces passes IsNullOrEmpty,
            // and the file must exist at the typed path.
            if (string.IsNullOrEmpty(txtCodigo.Text) || !System.IO.File.Exists(txtArchivo.Text))
            {
                MessageBox.Show("Indique el código del reporte y un archivo .FRX existente.", "Error - Reporte");
                return;
            }
            // The code and the path go in a two-element array together with both check flags and
            // the notes. The success message appears only on true, and the log is refreshed in
            // either case.
            if (ZReporte.actualizarRptXML(new string[] { txtCodigo.Text, txtArchivo.Text }, chkEstandar.Checked, chkEspecial.Checked, txtObservaciones.Text))
            {
                MessageBox.Show("El reporte se ha publicado exitosamente.", "Exito - Reporte");
            }
            listarLog();
        }

        /// <summary>
        /// Muestra en la grilla el historial de publicaciones del reporte.
        /// </summary>
        private void listarLog()
        {
            // With an empty code the grid is left as it was, still showing the previous report's
            // rows.
            if (string.IsNullOrEmpty(txtCodigo.Text))
            {
                return;
            }
            DataSet ds = ZReporte.listarLog(txtCodigo.Text);
            // A null DataSet or one with no tables clears the grid; otherwise only the first table
            // is shown.
            dgvLog.DataSource = (ds != null && ds.Tables.Count > 0) ? ds.Tables[0] : null;
        }

        #endregion
    }
}
