/*
 * Keeps a typed list of GrupoZBoton items and supplies the property-grid editor that fills it.
 * When a group is inserted, OnInsertComplete checks its NombreGrupo against the groups before it.
 * A repeated name produces a warning and the new group is removed, though Add completes without
 * error. The editor creates GrupoZBoton items and shows each one by NombreGrupo.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using System.ComponentModel.Design;

namespace draroVel.Clases.GruposZBoton
{
    [Serializable()]
    public class ColeccionGruposZBoton : CollectionBase
    {
        public GrupoZBoton this[int index]
        {
            get
            {
                return (GrupoZBoton)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public void Add(GrupoZBoton g)
        {
            List.Add(g);
        }

        public void Remove(GrupoZBoton g)
        {
            List.Remove(g);
        }
        /// <summary>
        /// The index is not consulted. The new group is skipped in the comparison only because it
        /// is assumed to be the last entry, which Add guarantees. Assignments through the indexer
        /// bypass this check.
        /// </summary>
        protected override void OnInsertComplete(int index, Object value)
        {
            GrupoZBoton temp = (GrupoZBoton)value;
            GrupoZBoton final = new GrupoZBoton();
            final.NombreGrupo = "";

            // The copy protects the loop from List.Remove. Its final slot becomes the unnamed
            // placeholder, standing in for the new group.
            Object[] lista = new Object[List.Count];
            List.CopyTo(lista, 0);
            lista.SetValue(final, lista.Length - 1);
            foreach (GrupoZBoton a in lista)
            {
                // A null or empty NombreGrupo means no check at all. Comparison is exact and
                // case-sensitive.
                if (!string.IsNullOrEmpty(temp.NombreGrupo))
                {
                    if (temp.NombreGrupo.Equals(a.NombreGrupo))
                    {
                        MessageBox.Show("Este grupo no se guardara porque ya existe un grupo con el nombre " + temp.NombreGrupo, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Remove runs once per matching earlier group, each time after showing the
                        // warning.
                        List.Remove(temp);
                    }
                }
            }

        }
    }

    public class EditorColeccionesZBoton : CollectionEditor
    {

        public EditorColeccionesZBoton(Type type) : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(GrupoZBoton);
        }

        protected override String GetDisplayText(object value)
        {
            GrupoZBoton temp = (GrupoZBoton)value;
            // The label is just NombreGrupo; a null name formats as an empty string.
            return base.GetDisplayText(string.Format("{0}",
                temp.NombreGrupo));
        }
    }
}
