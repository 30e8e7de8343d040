/*
 * A flat image button for printing, built on zBoton. InitializeComponent first sets the "Guardar"
 * description and the guardar images. The constructor then calls ConfigurarImagenes, which
 * replaces Image and the enabled, hover and disabled image fields with the print images and sizes
 * the button to them. configurarBoton then removes the border and text, and Accion defaults to
 * "MODIFICAR" when empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;
using draroVel.Clases.GruposDraroVel;
using draroVel.Clases.Estados;

namespace draroVel
{
    public class zbImprimir : draroVel.zBoton
    {

        #region Variables 

        private bool resetForma = true;
        private bool traducir;
        private draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructores
        public zbImprimir()
        {
            // configurarBoton reads this.Image, so it must run after ConfigurarImagenes has set
            // the print image.
            this.InitializeComponent();
            this.ConfigurarImagenes();
            this.configurarBoton();
            // Copies the Traducir value once at construction; later changes to Traducir do not
            // update this field.
            traducir = Traducir;
            colEstadosZBoton = this.ListaEstadosZBoton;
            if (string.IsNullOrEmpty(this.Accion))
                this.Accion = "MODIFICAR";
        }

        #endregion

        #region Propiedades

        [Category("ZPropiedades"),
        Description("True si reestablece los controles de la forma luego de ejecutar el metodo Procesar(), false en caso contrario.")]
        public bool ResetForma
        {
            get
            {
                return resetForma;
            }
            set
            {
                resetForma = value;
            }
        }



        #endregion

        #region Funcionalidad

        private void configurarBoton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Width = this.Image.Width;
            this.Height = this.Image.Height;
            this.Text = "";
        }

        private void ConfigurarImagenes()
        {
            this.Image = Properties.Resources.Imprimir_Activo;
            mImgEnabled = Properties.Resources.Imprimir_Activo;
            mImgMouseOver = Properties.Resources.Imprimir_Hover;
            mImgDisabled = Properties.Resources.Imprimir_Inactivo;
            this.Width = Properties.Resources.Imprimir_Activo.Width;
            this.Height = Properties.Resources.Imprimir_Activo.Height;
            this.BackColor = System.Drawing.Color.Transparent;

        }

        /// <summary>
        /// Metodo para ejecutar la Traduccion
        /// </summary>
        public new void ejecutarTraduccion()
        {
            // Declared with new, so a call through a zBoton reference runs the base method
            // directly; this version only delegates to it.
            base.ejecutarTraduccion();
        }


        #endregion

        private void zbGuardar_Click(object sender, EventArgs e)
        {

        }

        #region Diseñador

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
            this.SuspendLayout();
            // 
            // zbImprimir
            // 
            this.Descripcion = "Guardar";
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.Image = Properties.Resources.guardar_01;
            this.ImgDisabled = Properties.Resources.guardar_03;
            this.ImgEnabled = Properties.Resources.guardar_01;
            this.ImgHover = Properties.Resources.guardar_02;
            this.MinimumSize = new Size(35, 35);
            this.Size = new Size(35, 35);
            this.Click += new EventHandler(this.zbGuardar_Click);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
