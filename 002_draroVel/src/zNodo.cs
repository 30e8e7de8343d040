/*
 * Tree node that carries its own numeric id, its parent's id and a root flag alongside the
 * standard text, check state and tooltip.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace draroVel
{
    public class zNodo : TreeNode
    {
        #region Propiedades
        public int IdNodo;
        public int IdPadre;
        public bool EsNodoRaiz;
        private System.ComponentModel.IContainer components;
        #endregion Propiedades

        #region Constructores
        public zNodo()
            :base()
        {
        }

        /// <summary>
        /// Only stores the ids; this constructor does not link the node to its parent.
        /// </summary>
        public zNodo(int id, int id_padre, string nombre, string tooltip, bool seleccionado, bool raiz)
        {
            IdNodo = id;
            IdPadre = id_padre;
            Text = nombre;
            EsNodoRaiz = raiz;
            Checked = seleccionado;
            ToolTipText = tooltip;
        }

        #endregion Constructores
    }
}
