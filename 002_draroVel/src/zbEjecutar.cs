/*
 * A process button on zBoton whose images all come from the designer's procesar resources, because
 * ConfigurarImagenes assigns nothing. configurarBoton only makes it flat, borderless and
 * text-free. Traducir and ListaEstadosZBoton are copied at construction.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using draroVel.Scripts.Agentes;
using draroVel.IO;
using draroVel.Properties;

namespace draroVel
{
    public partial class zbEjecutar : zBoton
    {
        #region Declaraciones
        Boolean traducir;
        draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public zbEjecutar()
        {

            InitializeComponent();
            // This keeps the designer's Image, ImgEnabled, ImgHover and ImgDisabled unchanged.
            ConfigurarImagenes();
            configurarBoton();
            traducir = this.Traducir;
            colEstadosZBoton = this.ListaEstadosZBoton;
        }

        #region Metodos

        /// <summary>
        /// Configura Propiedades basicas del boton.
        /// </summary>
        private void configurarBoton()
        {
            // No size is set, so the button keeps the designer's 35 by 35 minimum.
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Text = "";
        }

        /// <summary>
        /// Rellena la imagenes del boton
        /// </summary>
        private void ConfigurarImagenes()
        {
        }

        #endregion
    }
}
