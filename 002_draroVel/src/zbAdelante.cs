/*
 * A forward button built on zBoton. Its constructor runs the designer setup, loads the
 * adelanteTrans images for the normal, hover and disabled states, and sizes a flat, borderless,
 * text-free button to the image. It also copies Traducir and the base ListaEstadosZBoton into
 * private fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using draroVel.Scripts.Agentes;
using draroVel.Properties;

namespace draroVel
{
    public partial class zbAdelante : zBoton
    {
        #region Declaraciones
        private Boolean traducir;
        private draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public zbAdelante()
        {

            InitializeComponent();
            // This must run before configurarBoton, which takes its size from the Image set here.
            ConfigurarImagenes();
            configurarBoton();
            // The value is read once, so later changes to Traducir do not reach this field.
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
            // With the text empty, only the image shows.
            this.Text = "";
        }

        /// <summary>
        /// Rellena la imagenes del boton
        /// </summary>
        private void ConfigurarImagenes()
        {
            this.Image = Resources.adelanteTrans_01;
            this.mImgEnabled = Resources.adelanteTrans_01;
            this.mImgMouseOver = Resources.adelanteTrans_02;
            this.mImgDisabled = Resources.adelanteTrans_03;
            this.Width = Resources.adelanteTrans_01.Width;
            this.Height = Resources.adelanteTrans_01.Height;
        }

        #endregion
    }
}
