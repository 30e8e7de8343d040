/*
 * Keeps a typed list of GrupoZPaginacion items and supplies the property-grid editor that fills
 * it. OnInsertComplete fires after each insert and scans the groups already present for the new
 * group's NombreGrupo. When the name is taken, the user sees a warning and the new group is
 * removed, with no exception reaching the caller of Add. The editor creates GrupoZPaginacion items
 * and lists them by NombreGrupo.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using System.ComponentModel.Design;

namespace draroVel.Clases.GruposZPaginacion
{
    [Serializable()]
    public class ColeccionGruposZPaginacion : CollectionBase
    {
        public GrupoZPaginacion this[int index]
        {
            get
            {
                return (GrupoZPaginacion)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public void Add(GrupoZPaginacion g)
        {
            List.Add(g);
        }

        public void Remove(GrupoZPaginacion g)
        {
            List.Remove(g);
        }
        /// <summary>
        /// The index argument plays no part. Keeping the new group out of its own comparison
        /// depends on it being the last entry, as Add ensures. Changes made through the indexer are
        /// not checked.
        /// </summary>
        protected override void OnInsertComplete(int index, Object value)
        {

            GrupoZPaginacion temp = (GrupoZPaginacion)value;
            GrupoZPaginacion final = new GrupoZPaginacion();
            final.NombreGrupo = "";

            // Removing from List while iterating this copy is allowed. Overwriting the copy's last
            // entry with an empty-named group removes the new group from the comparison.
            Object[] lista = new Object[List.Count];
            List.CopyTo(lista, 0);
            lista.SetValue(final, lista.Length - 1);
            foreach (GrupoZPaginacion a in lista)
            {
                // An empty or null name skips the check, so several unnamed paging groups can
                // coexist.
                if (!string.IsNullOrEmpty(temp.NombreGrupo))
                {
                    if (temp.NombreGrupo.Equals(a.NombreGrupo))
                    {
                        MessageBox.Show("Este grupo no se guardara porque ya existe un grupo con el nombre " + temp.NombreGrupo, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Removal happens inside the insert callback, so Add returns normally even
                        // when the group was dropped.
                        List.Remove(temp);
                    }
                }
            }

        }
    }

    public class EditorColeccionesZPaginacion : CollectionEditor
    {

        public EditorColeccionesZPaginacion(Type type) : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(GrupoZPaginacion);
        }

        protected override String GetDisplayText(object value)
        {
            GrupoZPaginacion temp = (GrupoZPaginacion)value;
            // Groups without a name appear with an empty label string.
            return base.GetDisplayText(string.Format("{0}",
                temp.NombreGrupo));
        }
    }
}
