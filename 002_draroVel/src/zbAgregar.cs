/*
 * zBoton preloaded with the add images. Its Accion defaults to CREAR when empty, so setAccion
 * looks for that action among the user's actions. Its funcionAdicional runs for groups not marked
 * Procesar: it clears each of its groups on the main container, moves focus, and returns the
 * container to the Neutro state.
 */
using draroVel.Clases.Estados.EstadosZBoton;
using draroVel.Clases.GruposZBoton;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace draroVel
{
    public class zbAgregar : zBoton
    {
        #region Propiedades

        private bool traducir;
        private ColeccionEstadosZBoton colEstadosZBoton;
        private System.ComponentModel.IContainer components;

        #endregion Propiedades

        #region Constructores

        public zbAgregar()
        {
            // InitializeComponent sets the images through properties, and ConfigurarImagenes
            // assigns them again to the fields. configurarBoton needs Image set and sizes the
            // button to the image exactly, without the base class's 2-pixel margin.
            InitializeComponent();
            ConfigurarImagenes();
            configurarBoton();
            // Copies are taken once at construction, so later changes to Traducir or the state
            // list are not reflected in these fields.
            traducir = Traducir;
            colEstadosZBoton = ListaEstadosZBoton;
            Accion = String.IsNullOrEmpty(Accion) ? "CREAR" : Accion;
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
            Width = Image.Width;
            Height = Image.Height;
            Text = "";
        }

        /// <summary>
        /// Carga las imágenes que se mostrarán para cada ZBoton.
        /// </summary>
        private void ConfigurarImagenes()
        {
            Image = global::draroVel.Properties.Resources.agregar_01;
            mImgEnabled = global::draroVel.Properties.Resources.agregar_01;
            mImgMouseOver = global::draroVel.Properties.Resources.agregar_02;
            mImgDisabled = global::draroVel.Properties.Resources.agregar_03;
        }

        /// <summary>
        /// Ejecuta un procedimiento adicional cuando el ZBoton ha sido configurado para esto.
        /// </summary>
        public override void funcionAdicional()
        {
            try
            {
                var contenedor = Aplicacion.BuscarContenedorPrincipal(this);
                if (contenedor != null)
                {
                    foreach (GrupoZBoton item in ListaGruposZBoton)
                    {
                        // Every group in the list is reset, including those marked Procesar.
                        contenedor.resetForm(item.NombreGrupo);
                    }

                    contenedor.setFocoF4Principal();
                    // The state name is set before establecerEstados so that call works from the
                    // Neutro state.
                    contenedor.nombreEstadoActual = "Neutro";
                    contenedor.establecerEstados();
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
            this.Descripcion = "Nuevo";
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Image = global::draroVel.Properties.Resources.agregar_01;
            this.ImgDisabled = global::draroVel.Properties.Resources.agregar_03;
            this.ImgEnabled = global::draroVel.Properties.Resources.agregar_01;
            this.ImgHover = global::draroVel.Properties.Resources.agregar_02;
            this.MinimumSize = new System.Drawing.Size(35, 35);
            this.ResumeLayout(false);
        }

        #endregion Diseñador
    }
}
