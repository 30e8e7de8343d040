/*
 * A button on zBoton described as "Primero" in its designer setup. The constructor sets the
 * atrasTope enabled, hover and disabled images, then makes the button flat, borderless and
 * text-free and sizes it to its image. It also copies Traducir and ListaEstadosZBoton into fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using draroVel.Scripts.Agentes;
using draroVel.Properties;

namespace draroVel
{
    public partial class zbAtrasTope : zBoton
    {
        #region Declaraciones
        Boolean traducir;
        draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public zbAtrasTope()
        {

            InitializeComponent();
            // configurarBoton depends on the Image assigned in ConfigurarImagenes.
            ConfigurarImagenes();
            configurarBoton();
            // This copy is taken once, when the button is built.
            traducir = this.Traducir;
            colEstadosZBoton = base.ListaEstadosZBoton;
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
            this.Image = Resources.atrasTope_01;
            this.mImgEnabled = Resources.atrasTope_01;
            this.mImgMouseOver = Resources.atrasTope_02;
            this.mImgDisabled = Resources.atrasTope_03;
            this.Width = Resources.atrasTope_01.Width;
            this.Height = Resources.atrasTope_01.Height;
        }

        #endregion
    }
}
