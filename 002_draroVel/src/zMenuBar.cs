/*
 * Builds a MenuStrip from database rows for the current user. setValor fetches a two-table
 * DataSet, and crearMenuPrincipal turns it into items: top-level entries come from table 0, and
 * table 1 rows are placed under the item whose identificador matches their id_padre, found by
 * recursive search in agregarItem. A "Salir" item is always appended last. ejecutarTraduccion
 * rewrites top-level captions, and ZColorTable paints the bar using its own BackColor for borders.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Drawing;

namespace draroVel
{
    public class zMenuBar : MenuStrip
    {
        private DataSet ds;
        /// <summary>
        /// Taken from the hosting form during crearMenuPrincipal and passed to every item created
        /// from a data row.
        /// </summary>
        public zFormInicio frmInicio;
        private System.ComponentModel.IContainer components;
        private bool traducir = true;
		/// <summary>
		/// Used only as a helper to turn icon bytes into images.
		/// </summary>
		zPictureBox img = new zPictureBox();		
        #region constructor
        public zMenuBar()
        {
            InitializeComponent();
            // The colour table keeps a reference to this bar and reads its BackColor each time it
            // paints.
            this.Renderer = new ToolStripProfessionalRenderer(new ZColorTable(this));
        }
        #endregion
        #region Propiedades
        [System.ComponentModel.Category("ZTraduccion"),
        System.ComponentModel.Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return traducir; }
            set { traducir = value; }
        }
        #endregion
        #region Metodos

        #region Traduccion
        /// <summary>
        /// Only top-level captions are translated; submenus keep their text. Empty or numeric
        /// captions such as "10" are skipped, and an empty translation leaves the caption
        /// unchanged.
        /// </summary>
        public void ejecutarTraduccion()
        {
            decimal d;
            String traduccion;
            foreach (ToolStripMenuItem itemMenu in Items)
            {
                if (!String.IsNullOrEmpty(itemMenu.Text) && !decimal.TryParse(itemMenu.Text, out d))
                {
                    traduccion = Aplicacion.obtenerTraduccion(itemMenu.Text);
                    if (!String.IsNullOrEmpty(traduccion)) itemMenu.Text = traduccion;
                }
            }
        }
        #endregion

        #region Crear menu principal
        /// <summary>
        /// Clearing first lets repeated calls rebuild the menu. If the fetch throws, the bar stays
        /// empty and a warning is shown.
        /// </summary>
        public void setValor()
        {
            Items.Clear();
            try
            {
                ds = AppDatabase.ZeusFW_Global_Method("ZeusFW_Obtener_Menu", new object[] { "@id_usuario:int", Aplicacion.getUsuarioActual()["id_usuario"] }).GetToData();
                crearMenuPrincipal(ds);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Table 0 rows need ds_titulo, ds_formulario, ds_acceso_rapido, im_icono and id_menu;
        /// table 1 rows also need id_padre. On an exception, items added so far stay and the rest
        /// are skipped.
        /// </summary>
        public void crearMenuPrincipal(DataSet ds)
        {
            try
            {
                // The cast throws if the hosting form is not a zFormInicio, which goes to the
                // catch below and leaves the bar empty.
                frmInicio = (zFormInicio)Parent.FindForm();

                int j, x;
                for (j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    zItemMenu menuEspecial = new zItemMenu(ds.Tables[0].Rows[j]["ds_titulo"].ToString(), frmInicio);
                    menuEspecial.nombreForma = ds.Tables[0].Rows[j]["ds_formulario"].ToString();
                    menuEspecial.asignarKey(ds.Tables[0].Rows[j]["ds_acceso_rapido"].ToString());
                    // im_icono is cast to byte[]; a DBNull icon leaves the item without an image.
                    menuEspecial.Image = ds.Tables[0].Rows[j]["im_icono"] == DBNull.Value ? null : img.convertiraImagen((byte[])ds.Tables[0].Rows[j]["im_icono"]);
                    // This id is what table 1 rows reference in id_padre.
                    menuEspecial.identificador = Convert.ToInt32(ds.Tables[0].Rows[j]["id_menu"]);
                    this.Items.Add(menuEspecial);
                }

                    //Adicionar los item_menues
                    #region añadiendo items a los menues hijos
                    for (x = 0; x < ds.Tables[1].Rows.Count; x++)
                    {
                        string formulario = ds.Tables[1].Rows[x]["ds_titulo"].ToString();
                        // A child is placed only if its parent already exists in the tree. Table 1
                        // rows are processed in order, so a parent must come before its children;
                        // otherwise agregarItem finds no match and the row is dropped silently.
                        int padre = Convert.ToInt32(ds.Tables[1].Rows[x]["id_padre"]);

                        // A title of exactly "-" becomes a separator instead of a menu item.
                        if (formulario == "-")
                        {
                            ToolStripSeparator tools = new ToolStripSeparator();
                            agregarItem(this.Items, null, tools, padre);
                        }
                        else
                        {
                            zItemMenu temp = new zItemMenu(formulario, frmInicio);
                            temp.nombreForma = ds.Tables[1].Rows[x]["ds_formulario"].ToString();
                            temp.asignarKey(ds.Tables[1].Rows[x]["ds_acceso_rapido"].ToString());
                            temp.Image = ds.Tables[1].Rows[x]["im_icono"] == DBNull.Value ? null : img.convertiraImagen((byte[])ds.Tables[1].Rows[x]["im_icono"]);
                            temp.identificador = Convert.ToInt32(ds.Tables[1].Rows[x]["id_menu"]);
                            agregarItem(this.Items, temp, null, padre);
                        }
                    }
                    #endregion

                //adicionar el menu de salir
                zItemMenu menuSalir = new zItemMenu(Aplicacion.obtenerTraduccion("Salir"), null);
                // Added after all database items, with a translated caption, no form and the fixed
                // Name "Salir".
                menuSalir.Name = "Salir";
                this.Items.Add(menuSalir);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Searches depth-first for the item whose identificador equals padre, then adds the
        /// separator or item to it and stops scanning that level. Items without children are still
        /// matched, but their subtrees are not searched.
        /// </summary>
        private void agregarItem(ToolStripItemCollection colOpcionesMenu, zItemMenu menuItem, ToolStripSeparator separador, int padre)
        {
            foreach (zItemMenu item in colOpcionesMenu.OfType<zItemMenu>())
            {
                if (item.identificador.Equals(padre))
                {
                    // A separator is added only when the parent's last child is not already one,
                    // which avoids two in a row. Reading the last child requires the parent to
                    // have at least one child already.
                    if (separador != null && item.DropDownItems[item.DropDownItems.Count - 1].GetType() != typeof(ToolStripSeparator))
                        item.DropDownItems.Add(separador);

                    // A child whose caption equals an existing sibling's caption is skipped.
                    if (menuItem != null && !comprobarExistencia(item.DropDownItems, menuItem))
                        item.DropDownItems.Add(menuItem);

                    break;

                }
                else if (item.DropDownItems.Count > 0)
                {
                    agregarItem(item.DropDownItems, menuItem, separador, padre);
                }
            }
        }

        /// <summary>
        /// Compares captions with an exact, case-sensitive match and looks only at zItemMenu
        /// entries, so separators are ignored.
        /// </summary>
        public Boolean comprobarExistencia(ToolStripItemCollection subMenus, zItemMenu item)
        {
            foreach (zItemMenu menu in subMenus.OfType<zItemMenu>())
            {
                if (menu.Text.Equals(item.Text)) return true;
            }
            return false;
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.FromArgb(108, 141, 195);
            this.ForeColor = Color.White;
            this.Size = new Size(848, 24);
            this.TabIndex = 1;
            this.Text = "zMenuBar";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A renderer using MyColors, which gives red, orange and yellow highlights for selected items.
    /// </summary>
    public class MyRenderer : ToolStripProfessionalRenderer
    {
        public MyRenderer() : base(new MyColors()) { }
    }
    public class MyColors : ProfessionalColorTable
    {
        public override Color MenuItemSelected
        {
            get { return Color.Red; }
        }
        public override Color MenuItemSelectedGradientBegin
        {
            get { return Color.Orange; }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get { return Color.Yellow; }
        }
    }
    /// <summary>
    /// Borders follow the menu's current BackColor, so changing the bar colour changes them too.
    /// Selected and pressed items use one solid blue for every gradient stop.
    /// </summary>
    public class ZColorTable : ProfessionalColorTable
    {
        private zMenuBar menu;
        public ZColorTable(zMenuBar menu)
        {
            this.menu = menu;
        }

        public override Color MenuItemSelected
        {
            get { return Color.LightGray; }
        }

        public override Color MenuBorder
        {
            get { return menu.BackColor; }
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get { return Color.FromArgb(64, 99, 157); }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get { return Color.FromArgb(64, 99, 157); }
        }

        public override Color MenuItemBorder
        {
            get
            {
                return menu.BackColor;
            }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return Color.FromArgb(64, 99, 157);
            }
        }

        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return Color.FromArgb(64, 99, 157);
            }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return Color.FromArgb(64, 99, 157);
            }
        }
    }
}
