/*
 * Keeps a typed list of FormatosColumnasZGrid entries and supplies the property-grid editor that
 * fills it. OnInsertComplete compares each newly added entry's NombreColumna with the entries
 * before it. A second entry for the same column triggers an exclamation warning and is taken out
 * again, so Add returns without error. The editor creates FormatosColumnasZGrid entries and labels
 * each row with the column name, data type and format.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using System.ComponentModel.Design;

namespace draroVel.Clases.Listas.FormatosColumnasZGrid
{
    [Serializable()]
    public class ColeccionFormatosColumnasZGrid : CollectionBase
    {
        public FormatosColumnasZGrid this[int index]
        {
            get
            {
                return (FormatosColumnasZGrid)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public void Add(FormatosColumnasZGrid est)
        {
            List.Add(est);
        }

        public void Remove(FormatosColumnasZGrid est)
        {
            List.Remove(est);
        }
        /// <summary>
        /// The index is not used. The new entry is excluded from the comparison by assuming it sits
        /// last, as Add places it. Replacing an entry through the indexer skips this check.
        /// </summary>
        protected override void OnInsertComplete(int index, Object value)
        {
            FormatosColumnasZGrid temp = (FormatosColumnasZGrid)value;
            FormatosColumnasZGrid final = new FormatosColumnasZGrid();
            final.NombreColumna = "";

            // The loop runs over a copy so List.Remove can be called inside it. The copy's last
            // slot, holding the new entry, is swapped for an empty-named placeholder.
            Object[] lista = new Object[List.Count];
            List.CopyTo(lista, 0);
            lista.SetValue(final, lista.Length - 1);

            foreach (FormatosColumnasZGrid a in lista)
            {
                // Entries with a null or empty NombreColumna are always kept. Matching is exact,
                // so column names differing only in case both stay.
                if (!string.IsNullOrEmpty(temp.NombreColumna)) if (temp.NombreColumna.Equals(a.NombreColumna))
                    {
                        System.Windows.Forms.MessageBox.Show("Este Formato no se guardará porque ya existe un Formato para la Columna con el nombre " + temp.NombreColumna, "Zeus Framework", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        // Each match calls Remove for the new entry after the warning.
                        List.Remove(temp);
                    }


            }

        }
    }

    public class EditorFormatosColumnasZGrid : CollectionEditor
    {

        public EditorFormatosColumnasZGrid(Type type) : base(type)
        {

        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(FormatosColumnasZGrid);
        }

        protected override String GetDisplayText(object value)
        {
            FormatosColumnasZGrid temp = (FormatosColumnasZGrid)value;
            // Joins the three fields with commas. A null NombreColumna or Formato leaves its slot
            // empty. TipoDato is always shown by its ToString name.
            return base.GetDisplayText(String.Format("{0}, {1}, {2}",
                temp.NombreColumna, temp.TipoDato.ToString(),
                temp.Formato));
        }
    }
}
