/*
 * Keeps a typed list of EstadoZBoton items and supplies the property-grid editor that fills it.
 * Add appends to the underlying list. OnInsertComplete then compares the new item's NombreEstado
 * with every earlier item, and on a match it shows a warning and takes the new item back out. Add
 * itself still returns normally. The editor creates EstadoZBoton items and labels each row with
 * its name and Habilitado flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using System.ComponentModel.Design;

namespace draroVel.Clases.Estados.EstadosZBoton
{
    [Serializable()]
    public class ColeccionEstadosZBoton : CollectionBase
    {
        public EstadoZBoton this[int index]
        {
            get
            {
                return (EstadoZBoton)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public void Add(EstadoZBoton est)
        {
            List.Add(est);
        }

        public void Remove(EstadoZBoton est)
        {
            List.Remove(est);
        }
        /// <summary>
        /// The index argument is not read. The new item is kept out of the comparison by its
        /// position, so it must be the last item, which is where Add puts it. Items replaced
        /// through the indexer do not pass through here, so they are not checked.
        /// </summary>
        protected override void OnInsertComplete(int index, Object value)
        {
            EstadoZBoton temp = (EstadoZBoton)value;
            // This placeholder has an empty name, so it can never equal a named item.
            EstadoZBoton final = new EstadoZBoton();
            final.NombreEstado = "";

            Object[] lista = new Object[List.Count];
            List.CopyTo(lista, 0);
            // Overwriting the last slot, which holds the new item, with the placeholder stops the
            // item from matching itself.
            lista.SetValue(final, lista.Length - 1);

            // The loop runs over the copy, so List.Remove can be called inside it.
            foreach (EstadoZBoton a in lista)
            {
                // A null or empty name skips the check, so any number of unnamed states can be
                // added. Names match only exactly, so "Alta" and "alta" are both kept.
                if (!string.IsNullOrEmpty(temp.NombreEstado)) if (temp.NombreEstado.Equals(a.NombreEstado))
                    {
                        MessageBox.Show("Este Estado no se guardara porque ya existe un Estado con el nombre " + temp.NombreEstado, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        List.Remove(temp);
                    }
            }

        }
    }

    /// <summary>
    /// Property-grid editor for the collection above. Each row it adds goes through Add.
    /// </summary>
    public class EditorEstadosZBoton : CollectionEditor
    {

        public EditorEstadosZBoton(Type type) : base(type)
        {

        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(EstadoZBoton);
        }

        /// <summary>
        /// The base method receives the formatted string, not the item. For example, name "Alta"
        /// with Habilitado true shows as "Alta, True".
        /// </summary>
        protected override String GetDisplayText(object value)
        {
            EstadoZBoton temp = (EstadoZBoton)value;
            return base.GetDisplayText(String.Format("{0}, {1}",
                temp.NombreEstado, temp.Habilitado));
        }
    }
}
