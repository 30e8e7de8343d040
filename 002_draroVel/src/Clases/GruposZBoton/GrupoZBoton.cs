/*
 * Settings for one named button group. They hold the option the stored procedure checks, whether
 * the form's controls are validated first, and whether the button runs Procesar.
 * ColeccionGruposZBoton refuses a second group with the same NombreGrupo.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace draroVel.Clases.GruposZBoton
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GrupoZBoton
    {
        /// <summary>
        /// A null name lets a new group past the duplicate check at insert time.
        /// </summary>
        private string nombreGrupo = null;
        /// <summary>
        /// Both flags start false and opcion starts null, so a new group neither validates nor
        /// processes until configured.
        /// </summary>
        private bool incluirValidacion;
        private string opcion;
        private bool procesar;


        [Category("ZPropiedades")]
        [Description("Codigo con el que se identificara el grupo.")]
        public String NombreGrupo
        {
            get { return nombreGrupo; }
            set { nombreGrupo = value; }
        }

        [Category("ZPropiedades")]
        [Description("Verifica si el boton validara o no los controles de la forma.")]
        public Boolean IncluirValidacion
        {
            get { return incluirValidacion; }
            set { incluirValidacion = value; }
        }

        [Category("ZPropiedades")]
        [Description("Opcion que sera validada en el SP para realizar una accion determinada.")]
        public String Opcion
        {
            get { return opcion; }
            set { opcion = value; }
        }

        [Category("ZPropiedades")]
        [Description("True si el boton ejecutará la accion Procesar(): Cargar, Enviar y Descargar propiedades. False en caso de que no realice nada o ejecute una accion diferente a Procesar().")]
        public Boolean Procesar
        {
            get { return procesar; }
            set { procesar = value; }
        }



    }
}
