/*
 * A plain state setting with a name and an enabled flag, shown as an expandable node in the
 * property grid. The name is the key ColeccionEstadosZBoton uses to refuse duplicates.
 */
using System.ComponentModel;

namespace draroVel.Clases.Estados.EstadosZBoton
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EstadoZBoton
    {
        private string nombreEstado;
        private bool habilitado;

        [Category("ZPropiedades")]
        [Description("Nombre del estado.")]
        public string NombreEstado
        {
            get { return nombreEstado; }
            set { nombreEstado = value; }
        }

        [Category("ZPropiedades")]
        [Description("Indica si esta o no habilitado.")]
        public bool Habilitado
        {
            get { return habilitado; }
            set { habilitado = value; }
        }
    }
}
