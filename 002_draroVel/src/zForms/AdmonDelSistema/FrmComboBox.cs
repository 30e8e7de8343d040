/*
 * Shows the given items in a combo box and closes on the first selection, storing the chosen text
 * in ValorSeleccionado.
 */
using System;

namespace draroVel.zForms.AdmonDelSistema
{
    public partial class FrmComboBox : zForm
    {
        public string ValorSeleccionado;

        public FrmComboBox(zForm frmQuery, object[] items)
        {
            InitializeComponent();
            // zComboBox1 exists only after InitializeComponent runs.
            zComboBox1.Items.AddRange(items);
        }


        private void zComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValorSeleccionado = zComboBox1.Text;
            Close();
        }
    }
}
