using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace draroVel.Clases.Estados.EstadosZCalendario
{
    /// <summary>
    /// Define las propiedades de un estado
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]    
    public class EstadoZCalendario
    {
        #region Variables
        /// <summary>
        /// Starts null. The collection's duplicate check ignores null names, so unnamed states are
        /// kept.
        /// </summary>
        private string nombreEstado;
        /// <summary>
        /// Defaults to ColorEst.Ninguno (0) until set.
        /// </summary>
        private ColorEst colorEstado;        

        #endregion

        #region Propiedades
        /// <summary>
        /// Obtiene o establece el nombre del estado.
        /// </summary>
        [Category("ZPropiedades"), Description("Nombre del estado.")]
        public string NombreEstado
        {
            get { return nombreEstado; }
            set { nombreEstado = value; }
        }

        /// <summary>
        /// Obtiene o establece el color del estado
        /// </summary>
        [Category("ZPropiedades"), Description("Color del estado.")]
        public ColorEst ColorEstado
        {
            get { return this.colorEstado; }
            // Accepts any ColorEst value, including combined ones.
            set { this.colorEstado = value; }
        }
        #endregion
    }
}
