/*
 * The main window of the application: a maximized MDI container with a menu bar at the top and a
 * coloured panel at the bottom. On Load it translates its own caption, then uses reflection to
 * find fields whose type has a traducir flag and calls ejecutarTraduccion on each one where the
 * flag is true. After that it builds the menu items. Child zForm windows are opened inside it, and
 * closing it ends the whole application.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using draroVel;

namespace draroVel
{
    public class zFormInicio : Form
    {
        #region Variables globales

        private Bitmap MyImage;

        #endregion

        #region Constructores

        public zFormInicio()
        {
            InitializeComponent();
            configurarVentanaSegunModo();            
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Setting an image also sets the layout to Stretch, so the picture always fills the client
        /// area.
        /// </summary>
        [Category("ZPropiedades"), Description("Especifica la imagen de fondo para el ZFormInicio ")]
        public Bitmap Imagen_inicio
        {
            get { return MyImage; }
            set
            {
                MyImage = value;
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.BackgroundImage = value;
            }
        }

        public zMenuBar zMenubar
        {
            get { return this.zMenuBar1; }
            set { this.zMenuBar1 = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Setting MdiParent before Show makes the child open inside this container instead of as a
        /// separate window.
        /// </summary>
        public void AbrirZFormularioHijo(zForm hijo)
        {
            hijo.MdiParent = this;
            hijo.Show();
        }

        /// <summary>
        /// Close alone would already end the application through zFormInicio_FormClosed;
        /// Application.Exit is called straight after it here as well.
        /// </summary>
        public void SalidaSegura()
        {
            if (MessageBox.Show(Aplicacion.obtenerTraduccion("PreguntaSalir"), Aplicacion.obtenerTraduccion("Salir"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Close();
                Application.Exit();
            }
        }

        private void aplicarIdioma()
        {
            ejecutarTraduccion();

            try
            {
                FieldInfo[] campos = this.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (FieldInfo campo in campos)
                {
                    // Only fields whose type has a non-public instance field named traducir are
                    // used; the menu bar and panel fields are skipped when their types lack it.
                    if (campo.FieldType.GetField("traducir", BindingFlags.NonPublic | BindingFlags.Instance) != null)
                    {
                        object objeto = this.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.NonPublic | BindingFlags.Instance, null, this, null);
                        // The object's own traducir flag decides whether its public
                        // ejecutarTraduccion is invoked.
                        if ((bool)campo.FieldType.GetField("traducir", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto))
                        {
                            campo.FieldType.GetMethod("ejecutarTraduccion", BindingFlags.Public | BindingFlags.Instance).Invoke(objeto, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception stops the loop, so fields not yet visited are left
                // untranslated.
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void ejecutarTraduccion()
        {
            decimal numero;
            // Empty captions and captions that parse as a decimal, such as "125.5", are never sent
            // for translation.
            if (!string.IsNullOrEmpty(this.Text) && !decimal.TryParse(this.Text, out numero))
            {
                String txt = Aplicacion.obtenerTraduccion(this.Text);
                // An empty translation leaves the current caption unchanged.
                if (!string.IsNullOrEmpty(txt))
                {
                    this.Text = txt;
                }
            }
        }

        public void crearElementosDelMenu()
        {
            this.zMenuBar1.setValor();
        }

        /// <summary>
        /// Translation runs before the menu is built, so menu items created by setValor are not
        /// part of the reflection pass.
        /// </summary>
        private void zFormInicio_Load(object sender, EventArgs e)
        {
            aplicarIdioma();
            crearElementosDelMenu();
        }

        /// <summary>
        /// Closing the main window ends the application, including any open MDI children.
        /// </summary>
        private void zFormInicio_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
        #endregion

        #region Seleccionar Imagen por modo de operación

        /// <summary>
        /// The mode colours go to panel1, not the form. In BRIDEVIK mode they apply only when
        /// HabilitarBackColorEnForm is set.
        /// </summary>
        private void configurarVentanaSegunModo(nmModoOperacion modoOperacion)
        {
            // This is the same colour the designer already gives panel1, so in this mode only the
            // icon changes.
            Color pColorFondoFormInZeus = Color.FromArgb(191, 205, 221);
            Color pColorFondoFormInBRIDEVIK = Color.FromArgb(226, 224, 226);

            if (modoOperacion == nmModoOperacion.BRIDEVIK)
            {
                Icon = draroVel.Properties.Resources.SIESAICO_AZUL;

                if (Configuracion.HabilitarBackColorEnForm)
                    this.panel1.BackColor = pColorFondoFormInBRIDEVIK;
            }
            else
            {
                Icon = draroVel.Properties.Resources.ZEUSICO;
                this.panel1.BackColor = pColorFondoFormInZeus;
            }
        }

        private void configurarVentanaSegunModo()
        {
            configurarVentanaSegunModo(Configuracion.ModoOperacion);
        }

        #endregion

        #region Código generado por el Diseñador

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        private zMenuBar zMenuBar1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(zFormInicio));
            this.panel1 = new System.Windows.Forms.Panel();
            this.zMenuBar1 = new zMenuBar();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(908, 30);
            this.panel1.TabIndex = 4;
            // 
            // zMenuBar1
            // 
            this.zMenuBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(141)))), ((int)(((byte)(195)))));
            this.zMenuBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.zMenuBar1.ForeColor = System.Drawing.Color.White;
            this.zMenuBar1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.zMenuBar1.Location = new System.Drawing.Point(0, 0);
            this.zMenuBar1.Name = "zMenuBar1";
            this.zMenuBar1.Size = new System.Drawing.Size(908, 24);
            this.zMenuBar1.TabIndex = 1;
            this.zMenuBar1.Text = "zMenuBar1";
            this.zMenuBar1.Traducir = true;
            // 
            // zFormInicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(908, 515);
            this.Controls.Add(this.zMenuBar1);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.zMenuBar1;
            this.Name = "zFormInicio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.zFormInicio_FormClosed);
            this.Load += new System.EventHandler(this.zFormInicio_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
