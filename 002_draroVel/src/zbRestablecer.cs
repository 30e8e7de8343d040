/*
 * zBoton preloaded with the refresh images. For groups not marked Procesar, it sets the main
 * container's active group instead of running a process. It has no default Accion, so with Accion
 * left empty setAccion enables it without a permission check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using draroVel.Clases.GruposZBoton;
using draroVel.Clases.Estados.EstadosZBoton;

namespace draroVel
{
    public class zbRestablecer : zBoton
    {
        #region Propiedades

        private bool traducir;
        private ColeccionEstadosZBoton colEstadosZBoton;
        private System.ComponentModel.IContainer components;

        #endregion Propiedades

        #region Constructores

        public zbRestablecer()
        {
            // The order decides the hover image: InitializeComponent sets ImgHover to
            // refrescar_03, then ConfigurarImagenes overwrites the field with refrescar_02, which
            // is what MouseEnter shows.
            InitializeComponent();
            ConfigurarImagenes();
            configurarBoton();
            // Copies are taken once at construction, so later changes to Traducir or the state
            // list are not reflected in these fields.
            traducir = Traducir;
            colEstadosZBoton = ListaEstadosZBoton;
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
            // Sizes the button to the image exactly, without the base class's 2-pixel margin,
            // repeating the sizing already done in ConfigurarImagenes.
            Width = Image.Width;
            Height = Image.Height;
            Text = "";
        }

        /// <summary>
        /// Carga las imágenes que se mostrarán para cada ZBoton.
        /// </summary>
        private void ConfigurarImagenes()
        {
            Image = global::draroVel.Properties.Resources.refrescar_01;
            mImgEnabled = global::draroVel.Properties.Resources.refrescar_01;
            mImgMouseOver = global::draroVel.Properties.Resources.refrescar_02;
            mImgDisabled = global::draroVel.Properties.Resources.refrescar_03;
            Width = global::draroVel.Properties.Resources.refrescar_01.Width;
            Height = global::draroVel.Properties.Resources.refrescar_01.Height;
        }

        /// <summary>
        /// Ejecuta un procedimiento adicional cuando el ZBoton ha sido configurado para esto.
        /// </summary>
        public override void funcionAdicional()
        {
            try
            {
                IzUserControlForm contenedor = Aplicacion.BuscarContenedorPrincipal(this);
                // With no main container found, the active group is left unchanged.
                if (contenedor != null)
                {
                    // The group not marked Procesar becomes active; with several, the last one.
                    // zComboBox.getParametro picks its parameter by this active group name.
                    foreach (GrupoZBoton item in ListaGruposZBoton)
                    {
                        if (!item.Procesar)
                            contenedor.nombreGrupoActivo = item.NombreGrupo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a warning box rather than passed to the container's error
                // handler.
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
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
            this.Descripcion = "Reestablecer";
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Image = global::draroVel.Properties.Resources.refrescar_01;
            this.ImgDisabled = global::draroVel.Properties.Resources.refrescar_03;
            this.ImgEnabled = global::draroVel.Properties.Resources.refrescar_01;
            this.ImgHover = global::draroVel.Properties.Resources.refrescar_03;
            this.MinimumSize = new System.Drawing.Size(35, 35);
            this.ResumeLayout(false);
        }

        #endregion Diseñador
    }
}
