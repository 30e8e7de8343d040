using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using draroVel.Scripts.Agentes;
using draroVel.Properties;

namespace draroVel
{
    public partial class zbEliminar : zBoton
    {
        #region Declaraciones
        Boolean traducir;
        draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        ///
        public zbEliminar()
        {

            InitializeComponent();
            ConfigurarImagenes();
            configurarBoton();
            traducir = this.Traducir;
            colEstadosZBoton = base.ListaEstadosZBoton;

            // Falls back to BORRAR when Accion is null or empty at construction; a container can
            // still set another value afterwards.
            this.Accion = string.IsNullOrEmpty(this.Accion) ? "BORRAR" : this.Accion;
        }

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
            this.Image = Resources.eliminar_01;
            this.mImgEnabled = Resources.eliminar_01;
            this.mImgMouseOver = Resources.eliminar_02;
            this.mImgDisabled = Resources.eliminar_03;
            this.Width = Resources.eliminar_01.Width;
            this.Height = Resources.eliminar_01.Height;
        }
        
        /// <summary>
        /// Does nothing unless confirmado is true and the button sits inside an IzUserControlForm.
        /// </summary>
        private void zbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (confirmado)
                {
                    IzUserControlForm formPadre = Aplicacion.BuscarContenedorPrincipal(this);
                    if (formPadre != null)
                    {
                        //  Si es el usuario control esta abierto por medio de un SHOW
                        foreach (draroVel.Clases.GruposZBoton.GrupoZBoton LGrupoZboton in ListaGruposZBoton)//Buscar grupo de boton asociado al boton generado el click
                        {
                            // Only the group that is active on the parent form is handled; when
                            // grupoActivo is null the loop does nothing.
                            if (formPadre.grupoActivo != null && formPadre.grupoActivo.NombreGrupo.Equals(LGrupoZboton.NombreGrupo))
                            {
                                // Focus moves even when the delete failed, whereas zbGuardar only
                                // does this after a successful save.
                                formPadre.setFocoF4Principal(); //generar un foco en el control para salir del campo digitado
                                if (this.procesoExitoso)//Si proceso fue exitoso
                                {
                                    // The form is cleared before the success message is shown, and
                                    // only for the controls of the active group.
                                    formPadre.resetForm(LGrupoZboton.NombreGrupo);  //Limpiar la forma
                                    formulario.mostrarMensaje("ExitoEliminarDatos", true, "exito", null);
                                }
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
