/*
 * Keeps a typed list of GrupoZControl items and supplies the property-grid editor that fills it.
 * After each insert, OnInsertComplete looks for an earlier group with the same NombreGrupo. If it
 * finds one, it warns and removes the new group, while Add returns as usual. The editor creates
 * GrupoZControl items and labels each row by NombreGrupo. GrupozPropiedad uses this collection for
 * the groups it searches by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using System.ComponentModel.Design;

namespace draroVel.Clases.GruposDraroVel
{
    [Serializable()]
    public class ColeccionGruposDraroVel : CollectionBase
    {
        public GrupoZControl this[int index]
        {
            get
            {
                return (GrupoZControl)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public void Add(GrupoZControl g)
        {
            List.Add(g);
        }

        public void Remove(GrupoZControl g)
        {
            List.Remove(g);
        }
        /// <summary>
        /// The index parameter goes unused. Self-matching is avoided by position, so the new group
        /// must be the last entry, as Add leaves it. Renaming a group or setting it through the
        /// indexer does not trigger this check.
        /// </summary>
        protected override void OnInsertComplete(int index, Object value)
        {

            GrupoZControl temp = (GrupoZControl)value;
            GrupoZControl final = new GrupoZControl();
            final.NombreGrupo = "";

            // Iterating a copy keeps List.Remove from disturbing the loop. The copy's last slot is
            // then replaced so the new group is not compared with itself.
            Object[] lista = new Object[List.Count];
            List.CopyTo(lista, 0);
            lista.SetValue(final, lista.Length - 1);
            foreach (GrupoZControl a in lista)
            {
                // Groups whose NombreGrupo is null, the GrupoZControl default, or empty are never
                // rejected here.
                if (!string.IsNullOrEmpty(temp.NombreGrupo))
                {
                    if (temp.NombreGrupo.Equals(a.NombreGrupo))
                    {
                        // Each match shows the warning box and calls Remove for the new group.
                        MessageBox.Show("Este grupo no se guardara porque ya existe un grupo con el nombre " + temp.NombreGrupo, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        List.Remove(temp);
                    }
                }
            }

        }
    }

    public class EditorColeccionesDraroVel : CollectionEditor
    {

        public EditorColeccionesDraroVel(Type type) : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(GrupoZControl);
        }

        protected override String GetDisplayText(object value)
        {
            GrupoZControl temp = (GrupoZControl)value;
            // A group still without a name formats as an empty string before reaching the base
            // method.
            return base.GetDisplayText(string.Format("{0}",
                temp.NombreGrupo));
        }
    }
}
