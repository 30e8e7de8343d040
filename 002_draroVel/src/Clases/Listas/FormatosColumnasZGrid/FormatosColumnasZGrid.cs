/*
 * One formatting rule for a grid column, holding the column name, the format text and the column's
 * data type, editable as an expandable node in the property grid. ColeccionFormatosColumnasZGrid
 * uses NombreColumna to refuse a second entry for the same column.
 */
using System.ComponentModel;

namespace draroVel.Clases.Listas.FormatosColumnasZGrid
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatosColumnasZGrid
    {
        /// <summary>
        /// Stays null until set, which lets the entry past the collection's duplicate check.
        /// </summary>
        private string nombreColumna;
        private string formato;
        private TipoDatoColumna tipoDato;

        [Category("ZPropiedades")]
        [Description("Nombre de la columna.")]
        public string NombreColumna
        {
            get { return nombreColumna; }
            set { nombreColumna = value; }
        }

        [Category("ZPropiedades")]
        [Description("Formato a establecer.")]
        public string Formato
        {
            get { return formato; }
            set { formato = value; }
        }

        [Category("ZPropiedades")]
        [Description("Tipo de dato de la columna.")]
        public TipoDatoColumna TipoDato
        {
            get { return tipoDato; }
            set { tipoDato = value; }
        }
    }
}
