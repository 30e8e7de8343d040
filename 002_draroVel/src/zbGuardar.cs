using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using draroVel.Scripts.Agentes;
using draroVel.Properties;

namespace draroVel
{
    public partial class zbGuardar : zBoton
    {
        #region Declaraciones
        Boolean traducir;
        draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        /// <summary>
        /// Defaults to true, so a successful save clears the active group's controls unless
        /// ResetForma is turned off.
        /// </summary>
        private bool resetForma = true;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public zbGuardar()
        {

            InitializeComponent();
            ConfigurarImagenes();
            configurarBoton();
            traducir = this.Traducir;
            colEstadosZBoton = base.ListaEstadosZBoton;
            // Falls back to MODIFICAR when Accion is null or empty at construction; a container
            // can still set another value afterwards.
            this.Accion = string.IsNullOrEmpty(this.Accion) ? "MODIFICAR" : this.Accion;
        }
        #region Propiedades

        /// <summary>
        /// True si reestablece los controles de la forma luego de ejecutar el metodo Procesar(), false en caso contrario.
        /// </summary>
        [Category("ZPropiedades"), Description("True si reestablece los controles de la forma luego de ejecutar el metodo Procesar(), false en caso contrario.")]
        public bool ResetForma
        {
            get { return resetForma; }
            set { resetForma = value; }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Configura Propiedades basicas del boton.
        /// </summary>
        private void configurarBoton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Width = this.Image.Width;
            this.Height = this.Image.Height;
            this.Text = "";
        }




        /// <summary>
        /// Rellena la imagenes del boton
        /// </summary>
        private void ConfigurarImagenes()
        {
            this.Image = Resources.guardar_01;
            this.mImgEnabled = Resources.guardar_01;
            this.mImgMouseOver = Resources.guardar_02;
            this.mImgDisabled = Resources.guardar_03;
            this.Width = Resources.guardar_01.Width;
            this.Height = Resources.guardar_01.Height;
        }

        /// <summary>
        /// Ejecuta la traduccion para la forma y controles.
        /// </summary>
        public new void ejecutarTraduccion()
        {
            // Declared with new, so a call through a zBoton reference runs the base method
            // directly; both paths do the same work because this only forwards.
            base.ejecutarTraduccion();
        }

        /// <summary>
        /// metodo que ejecuta de mas acciones cuando se hace el click en el boton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing unless habilitado is true and the button sits inside an
                // IzUserControlForm.
                if (this.habilitado)
                {
                    IzUserControlForm formPadre = Aplicacion.BuscarContenedorPrincipal(this);
                    if (formPadre != null)
                    {
                        //  Si es el usuario control esta abierto por medio de un SHOW
                        foreach (draroVel.Clases.GruposZBoton.GrupoZBoton LGrupoZboton in ListaGruposZBoton)//Buscar grupo de boton asociado al boton generado el click
                        {
                            // procesoExitoso is part of the condition, so a failed save skips the
                            // reset, the focus change and the message alike.
                            if (formPadre.grupoActivo != null && formPadre.grupoActivo.NombreGrupo.Equals(LGrupoZboton.NombreGrupo) && this.procesoExitoso)
                            {
                                // With ResetForma off, the entered values stay on screen after a
                                // successful save.
                                if (resetForma)
                                {
                                    formPadre.resetForm(LGrupoZboton.NombreGrupo);  //Limpiar la forma
                                }
                                // Focus moves after the optional reset, so it lands on the form as
                                // it is once cleared.
                                formPadre.setFocoF4Principal(); //generar un foco en el control para salir del campo digitado
                                formulario.mostrarMensaje("ExitoGuardarDatos", true, "exito", null);
                            }
                        }
                    }//fin if si es el formulario es usercontrol
                }//Fin if Habilitado
            }
            catch (Exception ex)
            {
                // Errors from the lookup, the reset or the message are shown here and go no
                // further than this handler.
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion
    }
}
