using System.ComponentModel;
using System.Windows.Forms;

namespace draroVel
{
    /// <summary>
    /// Componente de menú contextual personalizado utilizado en un contorol zGrid.
    /// </summary>
    public class zContextMenuStrip : ContextMenuStrip
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Inicializa una nueva instancia de la clase zContextMenuStrip.
        /// </summary>
        public zContextMenuStrip()
        {
            InitializeComponent();
        }
        #region PROPIEDADES
        private bool traducir = true;
        /// <summary>
        /// Obtiene o establece un valor que indica si se debe traducir el texto del menú contextual.
        /// </summary>
        [Category("ZTraduccion")]
        [Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return traducir; }
            set { traducir = value; }
        }
        #endregion

        #region METODOS

        /// <summary>
        /// Ejecuta la traducción del texto del menú contextual.
        /// </summary>
        public void ejecutarTraduccion()
        {
            // Empty text and text that parses as a decimal number are left as they are, so numeric
            // captions are never sent for translation.
            decimal n;
            //Buscamos las traducciones del texto del MenuStrip.
            if (!string.IsNullOrEmpty(this.Text) && !decimal.TryParse(this.Text, out n))
            {
                string res = Aplicacion.obtenerTraduccion(this.Text);
                // A null or empty lookup result keeps the current text instead of blanking the
                // caption.
                if (!string.IsNullOrEmpty(res))
                {
                    this.Text = res;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container is created here so that Dispose can release whatever components are added
        /// to it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region EVENTOS
        #endregion
    }
}
