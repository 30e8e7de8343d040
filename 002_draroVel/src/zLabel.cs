/*
 * A bold, transparent Label whose text ejecutarTraduccion can replace with its translation. It
 * also has a Traducir flag, true by default, shown in the designer under ZTraduccion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace draroVel
{
    /// <summary>
    /// Etiqueta
    /// </summary>
    public class zLabel : Label
    {
        #region Constructor
        public zLabel()
        {
            InitializeComponent();
            this.ForeColor = Color.FromArgb(50, 91, 137);
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// Defaults to true, so new labels start out marked for translation.
        /// </summary>
        private bool traducir = true;
        /// <summary>
        /// True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.
        /// </summary>
        [Category("ZTraduccion")]
        [Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return this.traducir; }
            set { this.traducir = value; }
        }
        #endregion
        #region Metodos Publicos
        /// <summary>
        /// Ejecuta la traduccion del componente seleccionado.
        /// </summary>
        public void ejecutarTraduccion()
        {
            Decimal aux;
            // Empty text and text that parses as a decimal, such as "12.5", are left as they are,
            // so numeric labels are never sent for translation.
            if (!string.IsNullOrEmpty(this.Text) && !Decimal.TryParse(this.Text, out aux))
            {
                string traduccion = Aplicacion.obtenerTraduccion(this.Text);
                // A null or empty translation keeps the current text instead of blanking the
                // label.
                if (!string.IsNullOrEmpty(traduccion))
                    this.Text = traduccion;
            }
        }
        #endregion

        #region Componentes Diseñados

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // zLabel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
