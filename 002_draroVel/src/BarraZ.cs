using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using draroVel.Properties;
using draroVel.Scripts.Agentes;

namespace draroVel
{
    public partial class BarraZ : UserControl
    {
        #region Privados

        #endregion

        #region Declaraciones
        /// <summary>
        /// Thread para controlar la animación del logo de Zeus
        /// </summary>
        public Thread hilo;
        #endregion

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public BarraZ()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the logo and panel color for the current mode
            // replace the designer defaults.
            configurarControlSegunModo();
        }

        #region Propiedades
        /// <summary>
        /// Titulo del Formulario
        /// </summary>
        [Category("ZPropiedades"), Description("Titulo que se muestra en la BarraZ.")]
        public string Titulo
        {
            get { return lblTitulo.Text; }
            set { this.lblTitulo.Text = value; }
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Animación que se ejecuta sobre el logo de zeus para visualizar al usuario que se está cargando el formulario
        /// </summary>
        public void activarAnimacion()
        {
            try
            {
                // Each call starts a new thread and overwrites hilo, so desactivarAnimacion can
                // only reach the most recent one.
                hilo = new Thread(cambiarImagen);
                hilo.Start();
            }
            catch { }
        }

        /// <summary>
        /// Desactiva la animacion que se ejecuta en el logo de Zeus.
        /// </summary>
        public void desactivarAnimacion()
        {
            try
            {
                // If activarAnimacion never ran, hilo is null, this throws, and the empty catch
                // leaves the logo as it is.
                hilo.Abort();
                Image imagen;
                // Restores the same static logo per mode that configurarControlSegunModo sets at
                // construction.
                if (Configuracion.ModoOperacion == nmModoOperacion.BRIDEVIK)
                    imagen = Resources.SIESALOGO_AZUL;
                else
                    imagen = Resources.ZEUS1;
                this.zPictureBox1.Image = imagen;
                hilo = null;
            }
            catch { }
        }

        /// <summary>
        /// Metodo que contiene la animacion que se ejecuta en el logo de Zeus.
        /// </summary>
        public void cambiarImagen()
        {
            Image imagen;
            // The thread ends as soon as this image is handed to the UI thread; this method does not loop.
            if (Configuracion.ModoOperacion == nmModoOperacion.BRIDEVIK)
                imagen = Resources.SIESAGIF_BLANCO;
            else
                imagen = Resources.Zeus_01;
            MethodInvoker asignar = delegate { if (hilo != null) this.zPictureBox1.Image = imagen; };
            if (this.InvokeRequired)
                this.BeginInvoke(asignar);
            else
                asignar();
        }

        /// <summary>
        /// Configura el componente según el modo de operación especificado por parámetro.
        /// </summary>
        private void configurarControlSegunModo(nmModoOperacion modoOperacion)
        {
            // Same color the designer gives panel1, so in other modes the panel always matches the
            // designer look.
            Color backcolor = Color.FromArgb(191, 205, 221);
            Color color_defecto_bridevik = Color.White;

            if (modoOperacion == nmModoOperacion.BRIDEVIK)
            {
                this.zPictureBox1.Image = Resources.SIESALOGO_AZUL;
                // In BRIDEVIK mode the panel keeps its designer color unless
                // HabilitarBackColorEnBarraZ is set.
                if(Configuracion.HabilitarBackColorEnBarraZ)
                    this.panel1.BackColor = color_defecto_bridevik;                
            }
            else
            {
                this.zPictureBox1.Image = Resources.ZEUS1;
                this.panel1.BackColor = backcolor;
            }
        }

        /// <summary>
        /// Configura el componente según el modo de operación que tenga actualmente la aplicación
        /// </summary>
        private void configurarControlSegunModo()
        {
            // The mode is read only once, from the constructor, so a later change of
            // Configuracion.ModoOperacion does not restyle an existing bar.
            configurarControlSegunModo(Configuracion.ModoOperacion);
        }

        #endregion

    }
}
