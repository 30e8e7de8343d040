/*
 * A serializable list of grupozForm items that rejects a group whose name is already taken. After
 * each insert it compares the new item's name with every other item, warns in a message box and
 * takes the new item back out.
 */
using System.Collections;

namespace draroVel.Clases
{
    [System.Serializable]
    public class ColecccionGrupos : System.Collections.CollectionBase
    {
        public grupozForm this[int index]
        {
            get
            {
                return (grupozForm)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        public void Add(grupozForm g)
        {
            this.List.Add(g);
        }

        public void Remove(grupozForm g)
        {
            this.List.Remove(g);
        }

     
        /// <summary>
        /// This runs once the item is already in the list. With Add, the new item sits in the last
        /// slot, so that slot of the copy is replaced by a blank-named placeholder and the item is
        /// never matched against itself. A new item with an empty name is always kept.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            grupozForm gAux = (grupozForm)value;
            grupozForm g = new grupozForm();
            g.NombreGrupo = "";
            object[] arrGrupos = new object[this.List.Count];
            List.CopyTo(arrGrupos, 0);
            arrGrupos.SetValue(g, arrGrupos.Length - 1);
            foreach (grupozForm grupo in arrGrupos)
            {
                if (!string.IsNullOrEmpty(gAux.NombreGrupo) && gAux.NombreGrupo.Equals(grupo.NombreGrupo))
                {
                    System.Windows.Forms.MessageBox.Show("Este grupo no se guardara porque ya existe un grupo con el nombre " + gAux.NombreGrupo, "Zeus Framework", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    List.Remove(gAux);
                }
            }

        }



    }
}
