/*
 * Keeps a typed list of GrupozPropiedad items and supplies the property-grid editor that fills it.
 * After each insert, OnInsertComplete compares the new item's Nombre with the items already
 * present. A duplicate triggers a warning box and is removed again, but Add still returns
 * normally. The editor creates GrupozPropiedad items and labels each row by Nombre alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using System.ComponentModel.Design;

namespace draroVel.Clases.GrupoZPropiedad
{
    [Serializable()]
    public class ColeccionGruposZPropiedad : CollectionBase
    {
        public GrupozPropiedad this[int index]
        {
            get
            {
                return (GrupozPropiedad)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public void Add(GrupozPropiedad g)
        {
            List.Add(g);
        }

        public void Remove(GrupozPropiedad g)
        {
            List.Remove(g);
        }
        /// <summary>
        /// The index is ignored. The comparison excludes the new item by assuming it is the last
        /// entry, as Add places it. Replacing an item through the indexer is never checked.
        /// </summary>
        protected override void OnInsertComplete(int index, Object value)
        {

            GrupozPropiedad temp = (GrupozPropiedad)value;
            GrupozPropiedad final = new GrupozPropiedad();
            final.Nombre = "";

            // The snapshot lets List.Remove run during the loop, and its last slot is then
            // overwritten by the empty-named placeholder.
            Object[] lista = new Object[List.Count];
            List.CopyTo(lista, 0);
            lista.SetValue(final, lista.Length - 1);
            foreach (GrupozPropiedad a in lista)
            {
                // An empty or null Nombre bypasses the check. A null Nombre on an earlier item
                // simply never matches.
                if (!string.IsNullOrEmpty(temp.Nombre))
                {
                    if (temp.Nombre.Equals(a.Nombre))
                    {
                        MessageBox.Show("Este grupo no se guardara porque ya existe un grupo con el nombre " + temp.Nombre, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Removal happens inside OnInsertComplete, so the caller's Add does not
                        // throw. The warning box is the only sign that the item was rejected.
                        List.Remove(temp);
                    }
                }
            }

        }
    }

    public class EditorColeccionesZPropiedad : CollectionEditor
    {

        public EditorColeccionesZPropiedad(Type type) : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(GrupozPropiedad);
        }

        protected override String GetDisplayText(object value)
        {
            GrupozPropiedad temp = (GrupozPropiedad)value;
            // A null Nombre formats as an empty string before the base method picks the label.
            return base.GetDisplayText(string.Format("{0}",
                temp.Nombre));
        }
    }
}
