/*
 * A button on zBoton described as "Atras" in its designer setup. The constructor assigns the
 * atrasTrans images for the normal, hover and disabled states and gives the button a flat,
 * borderless, text-free look sized from the image. It also stores Traducir and the base
 * ListaEstadosZBoton.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using draroVel.Scripts.Agentes;
using draroVel.Properties;

namespace draroVel
{
    public partial class zbAtras : zBoton
    {
        #region Declaraciones
        Boolean traducir;
        draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public zbAtras()
        {

            InitializeComponent();
            // The images are set before configurarBoton reads Image to size the button.
            ConfigurarImagenes();
            configurarBoton();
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
            this.Image = Resources.atrasTrans_011;
            this.mImgEnabled = Resources.atrasTrans_011;
            this.mImgMouseOver = Resources.atrasTrans_02;
            this.mImgDisabled = Resources.atrasTrans_03;
            // The width and height come from the resource bitmap.
            this.Width = Resources.atrasTrans_01.Width;
            this.Height = Resources.atrasTrans_01.Height;
        }

        #endregion
    }
}
