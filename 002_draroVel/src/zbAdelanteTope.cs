/*
 * A button on zBoton whose designer description is "Ultimo". The constructor applies the
 * adelanteTope images for the enabled, hover and disabled states, then makes the button flat,
 * borderless and text-free, sized to the image. It also keeps copies of Traducir and the base
 * state list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using draroVel.Scripts.Agentes;
using draroVel.Properties;

namespace draroVel
{
    public partial class zbAdelanteTope : zBoton
    {
        #region Declaraciones
        Boolean traducir;
        draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public zbAdelanteTope()
        {

            InitializeComponent();
            // configurarBoton reads this.Image for its width and height, so the images are set
            // first.
            ConfigurarImagenes();
            configurarBoton();
            // This is a snapshot taken at construction.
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
            // No caption, so the image alone identifies the button.
            this.Text = "";
        }

        /// <summary>
        /// Rellena la imagenes del boton
        /// </summary>
        private void ConfigurarImagenes()
        {
            this.Image = Resources.adelanteTope_01;
            this.mImgEnabled = Resources.adelanteTope_01;
            this.mImgMouseOver = Resources.adelanteTope_02;
            this.mImgDisabled = Resources.adelanteTope_03;
            this.Width = Resources.adelanteTope_01.Width;
            this.Height = Resources.adelanteTope_01.Height;
        }

        #endregion
    }
}
