using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using draroVel.Clases.GruposZBoton;

namespace draroVel
{
    /// <summary>
    /// Exit button that closes the form containing it.
    /// </summary>
    public class zbSalir : zBoton
    {
        #region Propiedades

        private bool traducir;
        private System.ComponentModel.IContainer components;

        #endregion Propiedades

        #region Constructores

        public zbSalir()
        {
            InitializeComponent();
            ConfigurarImagenes();
            configurarBoton();
            traducir = Traducir;
            // Runs during construction, when traducir still holds the base default of true. A
            // Traducir value set later in the designer does not affect this call. Text is empty
            // here, so only the "Salir" description gets translated.
            ejecutarTraduccion();
        }

        #endregion Constructores

        #region Metodos

        /// <summary>
        /// Establece las configuraciones iniciales del ZBoton.
        /// </summary>
        private void configurarBoton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = Color.FromArgb(191, 205, 221);
            Width = Image.Width;
            Height = Image.Height;
            Text = "";
        }

        /// <summary>
        /// Carga las imágenes que se mostrarán para cada ZBoton.
        /// </summary>
        private void ConfigurarImagenes()
        {
            Image = global::draroVel.Properties.Resources.salir_01;
            mImgEnabled = global::draroVel.Properties.Resources.salir_01;
            mImgMouseOver = global::draroVel.Properties.Resources.salir_02;
            mImgDisabled = global::draroVel.Properties.Resources.salir_03;
            Width = global::draroVel.Properties.Resources.salir_01.Width;
            Height = global::draroVel.Properties.Resources.salir_01.Height;
        }

        /// <summary>
        /// Cierra la ventana cuando presiona este boton.
        /// </summary>
        public void cerrarVentana()
        {
            try
            {
                // Any failure, such as a button with no parent, is ignored and the form stays
                // open.
                this.Parent.FindForm().Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Ejecuta un procedimiento adicional cuando el ZBoton ha sido configurado para esto.
        /// </summary>
        public override void funcionAdicional()
        {
            // Click also reaches zBoton_Click, which the base constructor registered earlier, so
            // group processing runs before zbSalir_Click closes the form.
            cerrarVentana();
        }

        /// <summary>
        /// Ejecuta la traducción y establece la descripción y texto del componente en 
        /// el idioma por defecto que contendrá dicho componente.
        /// </summary>
        public new void ejecutarTraduccion()
        {
            // This hides the base method instead of overriding it. A call made through a zBoton
            // reference translates no matter what traducir holds.
            if (traducir)
                base.ejecutarTraduccion();
        }

        //Cierra la ventana cuando se presiona la opcion de salir
        private void zbSalir_Click(object sender, EventArgs e)
        {
            cerrarVentana();
        }
        #endregion Metodos

        #region Diseñador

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
            this.Descripcion = "Salir";
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Image = global::draroVel.Properties.Resources.salir_01;
            this.ImgDisabled = global::draroVel.Properties.Resources.salir_03;
            this.ImgEnabled = global::draroVel.Properties.Resources.salir_01;
            this.ImgHover = global::draroVel.Properties.Resources.salir_02;
            this.MinimumSize = new System.Drawing.Size(35, 35);
            this.Click += new System.EventHandler(this.zbSalir_Click);
            this.ResumeLayout(false);
        }

        #endregion Diseñador
    }
}
