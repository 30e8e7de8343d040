/*
 * Searches a grid for a row whose cell in a chosen column contains a typed text, then selects that
 * row, scrolls it into view and closes the form. Assigning mGrid fills the column list from the
 * grid's visible columns and preselects the index held in mWPColum, so mWPColum must be set before
 * mGrid for that choice to apply. Each click stores the text, column index and case option in
 * fields a caller can read back through the mWP properties.
 */
namespace draroVel.zForms 
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmBuscarEnGrillaF9 : zForm
    {
      
        #region VARIABLES LOCALES

        zGrid grid;
        string WPTexto;
        int WPColum;
        bool WPOptbt;  
        #endregion

        #region PROPIEDADES

        /// <summary>
        /// Setting this runs cargar_combo at once, so the grid's columns must already exist when it
        /// is assigned.
        /// </summary>
        public zGrid mGrid
        {
            get { return grid; }
            set { grid = value; cargar_combo(); }
        }
      
        public string mWPTexto
        {
            get { return WPTexto; }
            set
            {
                WPTexto = value;             
            }
        }

        public int mWPColum
        {
            get { return WPColum; }
            set
            {
                WPColum = value;               
            }
        }

        public bool mWPOptbt
        {
            get { return WPOptbt; }
            set
            {
                WPOptbt = value;
            }
        }
        
        #endregion

        public frmBuscarEnGrillaF9() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// The display is the header text and the value is the column name, because BuscarLINQ
        /// looks cells up by column name. Hidden columns are skipped, so a combo index differs from
        /// the grid column index when any column is hidden.
        /// </summary>
        private void cargar_combo()
        {
            try
            {
                DataTable resultado = new DataTable();
                resultado.Columns.Add("Nombre");
                resultado.Columns.Add("Valor");
                for (int i = 0; i < grid.ColumnCount; i++)
                {
                    if (grid.Columns[i].Visible)
                    {
                        resultado.Rows.Add(grid.Columns[i].HeaderText, grid.Columns[i].Name);
                    }
                }
                cmbColumna.DataSource = resultado;
                cmbColumna.DisplayMember = "Nombre";
                cmbColumna.ValueMember = "Valor";
                // An index past the end of the list throws, and the catch shows it as a warning
                // while the list stays filled.
                cmbColumna.SelectedIndex = WPColum;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Zenrilin Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private void btnEjecutar_Click(object sender, EventArgs e)         
        {          
            try
            {                                        
                string Columna; int Resultado;
                Columna = cmbColumna.SelectedValue.ToString();
            
                Resultado = BuscarLINQ(Columna, txtTexto.Text.Trim());

                // Saved after the search, so the stored text keeps the spaces that the search
                // trimmed off.
                WPTexto = txtTexto.Text;
                WPColum = cmbColumna.SelectedIndex;
                WPOptbt = chkMayMin.Checked;

                if (Resultado == -1)
                    MessageBox.Show("No se encuentran datos de la busqueda.", "Zenrilin - Búsqueda", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                  grid.FirstDisplayedScrollingRowIndex = Resultado;
                }
                // ConfirmarAlSalir is false only around Close and is set back to true afterwards,
                // including when nothing was found and the form stays open.
                ConfirmarAlSalir = false;
                if (Resultado != -1)
                    Close();
                ConfirmarAlSalir = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Zenrilin Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
      
        /// <summary>
        /// Returns the matching row index chosen below, -1 when nothing matches or an exception is
        /// caught, and 0 without searching when the text is empty or the grid has no rows.
        /// </summary>
        private int BuscarLINQ(string Columna, string TextoABuscar) 
        {
           
              IEnumerable<DataGridViewRow> result = null;
             
              System.Collections.ArrayList Indices = new System.Collections.ArrayList();
              int Indice = 0;
              int Resp = -1;

                try 
                 {                  
                    if (TextoABuscar == string.Empty)
                        return 0;
                    if (grid.RowCount == 0)
                        return 0;

                    int ind = grid.CurrentCell.RowIndex;
                    grid.ClearSelection();
                    // When checked, both sides are upper-cased so case is ignored; otherwise both
                    // sides are only trimmed and the match is case-sensitive.
                    if (chkMayMin.Checked)
                     {                        
                         result = from DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>() where Convert.ToString(row.Cells[Columna].Value).ToUpper().Contains(TextoABuscar.ToUpper()) select row;
                    }
                    else
                    {                       
                         result = from DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>() where Convert.ToString(row.Cells[Columna].Value).Trim().Contains(TextoABuscar.Trim()) select row;
                    }

                    if (result.Any())
                    {                       
                        int cont = 0;
                        int total = result.Count();
                        // Builds Indices from the matches in grid order, inserting the current row
                        // just before the first match past it and pointing Indice at that slot, or
                        // at the match equal to it; 99999 stops both checks firing again. Example:
                        // current row 3 with matches 1, 5, 8 gives [1, 3, 5, 8], Indice 1, and
                        // after the increment row 5 is returned.
                        for (int a = 0; a < total; a++)
                        {
                            if (result.ElementAtOrDefault(a).Index > ind)
                            {
                                Indice = cont;
                                Indices.Add(ind);
                                cont++;
                                ind = 99999;
                            }
                            if (result.ElementAtOrDefault(a).Index == ind)
                            {
                                Indice = cont;
                                ind = 99999;
                            }
                            Indices.Add(result.ElementAtOrDefault(a).Index);
                            cont++;
                        }
                        Indice++;
                        // Wraps to the start: current row 8 with matches 1, 5, 8 gives Indices [1,
                        // 5, 8], Indice 2, then 3, which resets to 0 and returns row 1.
                        if (Indice >= Indices.Count)
                            Indice = 0;
                        Resp = Convert.ToInt32(Indices[Indice]);
                        grid.CurrentCell = grid.Rows[Resp].Cells[Columna];
                        grid.Rows[Resp].Selected = true;
                    }
                    return Resp;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Zenrilin Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }
     
    }
}
