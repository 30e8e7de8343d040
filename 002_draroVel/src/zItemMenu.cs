/*
 * A ToolStripMenuItem that, when clicked, either opens a form by the name in nombreForma through
 * ZMenus or, if it has no form name and is named "Salir", asks before closing the application. The
 * two-argument constructor sets the caption and the start form and subscribes the click handler.
 * The parameterless constructor instead runs InitializeComponent, which sets the colours and
 * subscribes the same handler. asignarKey turns a text such as "Control+S" into a ShortcutKeys
 * value and is called after construction. The caller must assign nombreForma before a click for
 * the form-opening path to run.
 */
using System;
using System.Windows.Forms;
using draroVel.Clases;

namespace draroVel
{
    /// <summary>
    /// Item del menu de los SubMenus.
    /// </summary>
    public class zItemMenu : ToolStripMenuItem
    {
        /// <summary>
        /// Name of the form to open on click; when it is null or empty, the click takes the
        /// exit-confirmation path instead.
        /// </summary>
        public string nombreForma;
        /// <summary>
        /// Each item keeps its own ZMenus instance, used only to open the form named by
        /// nombreForma.
        /// </summary>
        private ZMenus zMenu = new ZMenus();
        /// <summary>
        /// Start form passed to FrmShowMultiplex; only the two-argument constructor sets it, so an
        /// item built with the parameterless constructor passes null.
        /// </summary>
        private zFormInicio frmIni;
        public int identificador;

        /// <summary>
        /// Designer constructor: the colours and the click subscription come from
        /// InitializeComponent, while the caption and start form stay unset.
        /// </summary>
        public zItemMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor. It does not call InitializeComponent, so the item keeps the default
        /// colours, and it subscribes the click handler itself. Because each constructor subscribes
        /// exactly once, zItemMenu_Click runs once per click.
        /// </summary>
        public zItemMenu(string nombre, zFormInicio frmInicio)
        {
            this.Text = nombre;
            this.frmIni = frmInicio;
            this.Click += new EventHandler(zItemMenu_Click);
        }

        /// <summary>
        /// Maps a text shortcut to ShortcutKeys. Only the last character picks the key, and the
        /// prefix tests are ordinal and so case-sensitive. Example: "Control+S" starts with
        /// "Control" and ends in "S", giving Ctrl+S, and "Shift+Q" gives Shift+Q. Text that no case
        /// matches, such as "control+S", "Control+s" or "ControlF10" (last character "0"), leaves
        /// ShortcutKeys as it was.
        /// </summary>
        public void asignarKey(string key)
        {
            // Null or empty input returns early, which also keeps Substring from being called with
            // a start index of -1.
            if (string.IsNullOrEmpty(key))
                return;
            // Only the final character is kept, so the separator between modifier and letter can
            // be anything or absent: "ControlS" also gives Ctrl+S.
            string teclaPrincipal = key.Substring(key.Length - 1);
            if (key.StartsWith("Control", StringComparison.Ordinal))
            {
                switch (teclaPrincipal)
                {
                    case "A":
                        this.ShortcutKeys = ((Keys.A | Keys.Control));
                        break;
                    case "B":
                        this.ShortcutKeys = ((Keys.B | Keys.Control));
                        break;
                    case "C":
                        this.ShortcutKeys = ((Keys.C | Keys.Control));
                        break;
                    case "D":
                        this.ShortcutKeys = ((Keys.D | Keys.Control));
                        break;
                    case "E":
                        this.ShortcutKeys = ((Keys.E | Keys.Control));
                        break;
                    case "F":
                        this.ShortcutKeys = ((Keys.F | Keys.Control));
                        break;
                    case "G":
                        this.ShortcutKeys = ((Keys.G | Keys.Control));
                        break;
                    case "H":
                        this.ShortcutKeys = ((Keys.H | Keys.Control));
                        break;
                    case "I":
                        this.ShortcutKeys = ((Keys.I | Keys.Control));
                        break;
                    case "J":
                        this.ShortcutKeys = ((Keys.J | Keys.Control));
                        break;
                    case "K":
                        this.ShortcutKeys = ((Keys.K | Keys.Control));
                        break;
                    case "L":
                        this.ShortcutKeys = ((Keys.L | Keys.Control));
                        break;
                    case "M":
                        this.ShortcutKeys = ((Keys.M | Keys.Control));
                        break;
                    case "N":
                        this.ShortcutKeys = ((Keys.N | Keys.Control));
                        break;
                    case "O":
                        this.ShortcutKeys = ((Keys.O | Keys.Control));
                        break;
                    case "P":
                        this.ShortcutKeys = ((Keys.P | Keys.Control));
                        break;
                    case "Q":
                        this.ShortcutKeys = ((Keys.Q | Keys.Control));
                        break;
                    case "R":
                        this.ShortcutKeys = ((Keys.R | Keys.Control));
                        break;
                    case "S":
                        this.ShortcutKeys = ((Keys.S | Keys.Control));
                        break;
                    case "T":
                        this.ShortcutKeys = ((Keys.T | Keys.Control));
                        break;
                    case "U":
                        this.ShortcutKeys = ((Keys.U | Keys.Control));
                        break;
                    case "V":
                        this.ShortcutKeys = ((Keys.V | Keys.Control));
                        break;
                    case "W":
                        this.ShortcutKeys = ((Keys.W | Keys.Control));
                        break;
                    case "X":
                        this.ShortcutKeys = ((Keys.X | Keys.Control));
                        break;
                    case "Y":
                        this.ShortcutKeys = ((Keys.Y | Keys.Control));
                        break;
                    case "Z":
                        this.ShortcutKeys = ((Keys.Z | Keys.Control));
                        break;
                }
            }
            else if (key.StartsWith("Shift", StringComparison.Ordinal))
            {
                // Uses the same letter table as the Control branch, combined with Shift instead of
                // Control.
                switch (teclaPrincipal)
                {
                    case "A":
                        this.ShortcutKeys = ((Keys.A | Keys.Shift));
                        break;
                    case "B":
                        this.ShortcutKeys = ((Keys.B | Keys.Shift));
                        break;
                    case "C":
                        this.ShortcutKeys = ((Keys.C | Keys.Shift));
                        break;
                    case "D":
                        this.ShortcutKeys = ((Keys.D | Keys.Shift));
                        break;
                    case "E":
                        this.ShortcutKeys = ((Keys.E | Keys.Shift));
                        break;
                    case "F":
                        this.ShortcutKeys = ((Keys.F | Keys.Shift));
                        break;
                    case "G":
                        this.ShortcutKeys = ((Keys.G | Keys.Shift));
                        break;
                    case "H":
                        this.ShortcutKeys = ((Keys.H | Keys.Shift));
                        break;
                    case "I":
                        this.ShortcutKeys = ((Keys.I | Keys.Shift));
                        break;
                    case "J":
                        this.ShortcutKeys = ((Keys.J | Keys.Shift));
                        break;
                    case "K":
                        this.ShortcutKeys = ((Keys.K | Keys.Shift));
                        break;
                    case "L":
                        this.ShortcutKeys = ((Keys.L | Keys.Shift));
                        break;
                    case "M":
                        this.ShortcutKeys = ((Keys.M | Keys.Shift));
                        break;
                    case "N":
                        this.ShortcutKeys = ((Keys.N | Keys.Shift));
                        break;
                    case "O":
                        this.ShortcutKeys = ((Keys.O | Keys.Shift));
                        break;
                    case "P":
                        this.ShortcutKeys = ((Keys.P | Keys.Shift));
                        break;
                    case "Q":
                        this.ShortcutKeys = ((Keys.Q | Keys.Shift));
                        break;
                    case "R":
                        this.ShortcutKeys = ((Keys.R | Keys.Shift));
                        break;
                    case "S":
                        this.ShortcutKeys = ((Keys.S | Keys.Shift));
                        break;
                    case "T":
                        this.ShortcutKeys = ((Keys.T | Keys.Shift));
                        break;
                    case "U":
                        this.ShortcutKeys = ((Keys.U | Keys.Shift));
                        break;
                    case "V":
                        this.ShortcutKeys = ((Keys.V | Keys.Shift));
                        break;
                    case "W":
                        this.ShortcutKeys = ((Keys.W | Keys.Shift));
                        break;
                    case "X":
                        this.ShortcutKeys = ((Keys.X | Keys.Shift));
                        break;
                    case "Y":
                        this.ShortcutKeys = ((Keys.Y | Keys.Shift));
                        break;
                    case "Z":
                        this.ShortcutKeys = ((Keys.Z | Keys.Shift));
                        break;
                }
            }
            else
            {
                // Without a Control or Shift prefix, the whole text must equal one of "F1" to
                // "F12", and the key is still combined with Control: "F5" gives Ctrl+F5. A
                // modifier followed by a function key, such as "Shift+F5", enters a letter branch
                // above and matches nothing there.
                switch (key)
                {
                    case "F1":
                        this.ShortcutKeys = ((Keys.F1 | Keys.Control));
                        break;
                    case "F2":
                        this.ShortcutKeys = ((Keys.F2 | Keys.Control));
                        break;
                    case "F3":
                        this.ShortcutKeys = ((Keys.F3 | Keys.Control));
                        break;
                    case "F4":
                        this.ShortcutKeys = ((Keys.F4 | Keys.Control));
                        break;
                    case "F5":
                        this.ShortcutKeys = ((Keys.F5 | Keys.Control));
                        break;
                    case "F6":
                        this.ShortcutKeys = ((Keys.F6 | Keys.Control));
                        break;
                    case "F7":
                        this.ShortcutKeys = ((Keys.F7 | Keys.Control));
                        break;
                    case "F8":
                        this.ShortcutKeys = ((Keys.F8 | Keys.Control));
                        break;
                    case "F9":
                        this.ShortcutKeys = ((Keys.F9 | Keys.Control));
                        break;
                    case "F10":
                        this.ShortcutKeys = ((Keys.F10 | Keys.Control));
                        break;
                    case "F11":
                        this.ShortcutKeys = ((Keys.F11 | Keys.Control));
                        break;
                    case "F12":
                        this.ShortcutKeys = ((Keys.F12 | Keys.Control));
                        break;
                }

            }
        }

        /// <summary>
        /// Click path: a named form is opened through ZMenus with the start form. With no form
        /// name, only an item whose Name is "Salir" reacts, and it exits only if the user answers
        /// Yes to a translated question. An item with neither a form name nor that Name does
        /// nothing.
        /// </summary>
        private void zItemMenu_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.nombreForma))
            {
                // Compares Name, not the displayed Text, so translating the caption does not
                // affect this check.
                if (this.Name == "Salir")
                    if (MessageBox.Show(Aplicacion.obtenerTraduccion("PreguntaSalir"), Aplicacion.obtenerTraduccion("Salir"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Application.Exit();
            }
            else
                this.zMenu.FrmShowMultiplex(this.nombreForma, this.frmIni);

        }
        #region Componentes Diseñados

        /// <summary>
        /// Disposes the designer container when called from code, then lets the base item release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Sets the item's colours and subscribes the click handler; it is called only from the
        /// parameterless constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.Color.FromArgb(108, 141, 195);
            this.ForeColor = System.Drawing.Color.White;
            this.Click += new System.EventHandler(zItemMenu_Click);
        }
        #endregion
    }
}
