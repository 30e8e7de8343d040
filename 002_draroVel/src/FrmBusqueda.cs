/*
 * Runs a search over the table named by Buscador. On load it fills a combo with searchable field
 * names from a stored procedure, then runs a LIKE search through ClsBusqueda and shows the result
 * in a grid. Accepting, by button or double-click, copies the chosen rows into public fields, and
 * the caller reads those fields after the window closes. The caller must set Buscador and the
 * optional settings (alternate procedures, return field, multiple selection, automatic search)
 * before Load, because Load and the searches read them from there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace draroVel
{
    /// <summary>
    /// Ventana de búsqueda de zBuscador: carga los campos de búsqueda de la tabla (Buscador),
    /// ejecuta la búsqueda con ClsBusqueda y devuelve el registro elegido en varAuxiliar (campo de
    /// retorno o primer campo), valores (campo/valor) y listaValoresSeleccionados.
    /// </summary>
    public class FrmBusqueda : zForm
    {
        #region Variables globales
        public string Buscador;
        public bool busquedaAutomatica;
        public string filtroAdicional;
        /// <summary>
        /// When empty, ZeusFW_Busqueda_Parametros is used, and the first column of its first table
        /// supplies the combo items.
        /// </summary>
        public string spAlterno_CargarParametros = string.Empty;
        public string spAlterno_EjecutarBusqueda = string.Empty;
        /// <summary>
        /// Must name a column of the result table; when empty, column 0 is returned.
        /// </summary>
        public string campoRetorno = string.Empty;
        /// <summary>
        /// Copied to the grid's MultiSelect only during Load, so changing it afterwards has no
        /// effect on the grid.
        /// </summary>
        public bool MultipleSelection;
        public string varAuxiliar = string.Empty;
        public Dictionary<string, string> valores = new Dictionary<string, string>();
        public List<string> listaValoresSeleccionados = new List<string>();
        public ClsBusqueda objBusqueda = new ClsBusqueda();

        public ComboBox cmbParametro = new ComboBox();
        public TextBox txtValor = new TextBox();
        public Button btnBuscar = new Button();
        public Button btnAceptar = new Button();
        public DataGridView grdResultado = new DataGridView();
        #endregion

        public FrmBusqueda()
        {
            Panel panel = new Panel { Dock = DockStyle.Fill };
            cmbParametro.SetBounds(8, 8, 150, 21);
            cmbParametro.DropDownStyle = ComboBoxStyle.DropDownList;
            txtValor.SetBounds(166, 8, 150, 21);
            btnBuscar.SetBounds(324, 7, 80, 23);
            btnBuscar.Text = "Buscar";
            grdResultado.SetBounds(8, 38, 396, 150);
            grdResultado.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Read-only cells, no new-row line and full-row selection mean SelectedRows contains
            // only real result rows, which aceptar depends on.
            grdResultado.ReadOnly = true;
            grdResultado.AllowUserToAddRows = false;
            grdResultado.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            btnAceptar.Text = "Aceptar";
            btnAceptar.Dock = DockStyle.Bottom;
            panel.Controls.AddRange(new Control[] { cmbParametro, txtValor, btnBuscar, grdResultado, btnAceptar });
            this.Controls.Add(panel);
            panel.BringToFront();
            this.Text = "Búsqueda";
            btnBuscar.Click += btnBuscar_Click;
            btnAceptar.Click += btnAceptar_Click;
            grdResultado.CellDoubleClick += grdResultado_CellDoubleClick;
            this.Load += FrmBusqueda_Load;
        }

        #region Metodos
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            aceptar();
        }

        private void grdResultado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            aceptar();
        }

        private void FrmBusqueda_Load(object sender, EventArgs e)
        {
            grdResultado.MultiSelect = MultipleSelection;
            string sp = string.IsNullOrEmpty(spAlterno_CargarParametros) ? "ZeusFW_Busqueda_Parametros" : spAlterno_CargarParametros;
            try
            {
                // Wrapped in the try so that a failing procedure leaves the combo empty instead of
                // aborting Load.
                DataSet ds = AppDatabase.ZeusFW_Global_Method(sp, "@Busqueda", Buscador).GetToData();
                if (ds.Tables.Count > 0)
                    foreach (DataRow fila in ds.Tables[0].Rows)
                        cmbParametro.Items.Add(fila[0].ToString());
                // Preselecting the first field lets buscar send a field name even if the user
                // never touches the combo; with no items, cmbParametro.Text stays empty.
                if (cmbParametro.Items.Count > 0)
                    cmbParametro.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // The error is only shown: the window still opens, and an automatic search still
                // runs below.
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs after the combo is filled, so the automatic search uses the first field with an
            // empty value.
            if (busquedaAutomatica)
                buscar();
        }

        /// <summary>
        /// Busca en la tabla los registros cuyo campo elegido contiene el texto escrito.
        /// </summary>
        public void buscar()
        {
            // Each search starts from reset and then assigns every criterion below again.
            objBusqueda.reset();
            objBusqueda.Busqueda = Buscador;
            objBusqueda.Parametro1 = cmbParametro.Text;
            objBusqueda.ValorParametro1 = txtValor.Text;
            objBusqueda.Operador1 = "LIKE";
            objBusqueda.FiltroAdicional = filtroAdicional ?? "";
            string sp = string.IsNullOrEmpty(spAlterno_EjecutarBusqueda) ? "ZeusFW_Busqueda" : spAlterno_EjecutarBusqueda;
            // When the operation reports failure or returns no tables, the grid keeps its previous
            // results.
            if (objBusqueda.ejecutarOperacionSQL(sp, "S") && objBusqueda.dResultado.Tables.Count > 0)
                grdResultado.DataSource = objBusqueda.dResultado.Tables[0];
        }

        /// <summary>
        /// Devuelve las filas seleccionadas y cierra la ventana.
        /// </summary>
        public void aceptar()
        {
            // With no row selected, the window simply stays open.
            if (grdResultado.SelectedRows.Count == 0)
                return;
            // The DataSource is the DataTable that buscar assigned.
            DataTable tabla = (DataTable)grdResultado.DataSource;
            // Example: with campoRetorno "codigo" at ordinal 2 this gives 2, and with campoRetorno
            // empty it gives 0.
            int columnaRetorno = string.IsNullOrEmpty(campoRetorno) ? 0 : tabla.Columns.IndexOf(campoRetorno);
            listaValoresSeleccionados.Clear();
            // Walks SelectedRows from its last entry to its first, so the list order is the
            // reverse of the collection order.
            for (int i = grdResultado.SelectedRows.Count - 1; i >= 0; i--)
                listaValoresSeleccionados.Add(Convert.ToString(grdResultado.SelectedRows[i].Cells[columnaRetorno].Value));
            // Only this one row, the last entry of SelectedRows, fills valores and varAuxiliar,
            // even when several rows are selected.
            DataGridViewRow fila = grdResultado.SelectedRows[grdResultado.SelectedRows.Count - 1];
            valores.Clear();
            foreach (DataColumn columna in tabla.Columns)
                valores[columna.ColumnName] = Convert.ToString(fila.Cells[columna.Ordinal].Value);
            varAuxiliar = Convert.ToString(fila.Cells[columnaRetorno].Value);
            // Cleared before Close, the same way the copy window does after it acts.
            this.ConfirmarAlSalir = false;
            Close();
        }
        #endregion
    }
}
