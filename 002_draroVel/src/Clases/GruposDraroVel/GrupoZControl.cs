/*
 * Describes how one component value is tied to a named group. It records whether the value is sent
 * to a stored procedure and under which parameter, whether a query result writes back into it and
 * from which table, column and row, and which report parameter it feeds. GrupozPropiedad reads
 * TipoGrupo, Carga, ParametroSP, Descarga and NombreParametroReporte when it builds parameters or
 * accepts a result.
 */
using System;
using System.ComponentModel;

namespace draroVel.Clases.GruposDraroVel
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GrupoZControl
    {
        /// <summary>
        /// Both directions start enabled, so a new group sends the value and accepts results until
        /// one flag is turned off.
        /// </summary>
        private bool carga = true;
        private bool descarga = true;
        /// <summary>
        /// While this is null, getParametros returns null for the group even when Carga is true.
        /// </summary>
        private String parametroSP = null;
        /// <summary>
        /// A null name keeps a new group out of its collection's duplicate check. That check runs
        /// only when an item is inserted, so a later rename is never compared.
        /// </summary>
        private string nombreGrupo = null;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool requerido;
        /// <summary>
        /// Tabla and Columna are strings so they can hold either a position or a name. Together
        /// with fila, they start at 1: the first table, column and row.
        /// </summary>
        private string tabla = "1";
        private string columna = "1";
        private int fila = 1;
        /// <summary>
        /// Left at the enum's default value until set. It decides whether getParametros or
        /// getParametrosReporte will take this group.
        /// </summary>
        private TipoGrupo tipoGrupo;
        /// <summary>
        /// Starts as an empty string rather than null, so getParametrosReporte can use it as a
        /// dictionary key even if it is never set.
        /// </summary>
        private string nombreParametroReporte = string.Empty;

        [Category("ZGrupo")]
        [Description("Especifica el tipo de grupo al que pertence.")]
        public TipoGrupo TipoGrupo
        {
            get { return tipoGrupo; }
            set { tipoGrupo = value; }
        }

        [Category("ZReporte")]
        [Description("Especifica el nombre del parámetro que se enviará al Reporte.")]
        public String NombreParametroReporte
        {
            get { return nombreParametroReporte; }
            set { nombreParametroReporte = value; }
        }

        [Category("ZConexion")]
        [Description("Nombre del parametro del stored procedure, al que se le asignará el valor del componente")]
        public String ParametroSP
        {
            get { return parametroSP; }
            set { parametroSP = value; }
        }
        [Category("ZConexion")]
        [Description("Indica si el valor del componente será enviado al stored procedure")]
        public Boolean Carga
        {
            get { return carga; }
            set { carga = value; }
        }
        [Category("ZConexion")]
        [Description("Indica si el valor del componente será modificado con el resultado de la consulta")]
        public Boolean Descarga
        {
            get { return descarga; }
            set { descarga = value; }
        }

        [Category("ZPropiedades")]
        [Description("Codigo con el que se identificara el grupo.")]
        public String NombreGrupo
        {
            get { return nombreGrupo; }
            set { nombreGrupo = value; }
        }

        [Category("ZValidacion")]
        [Description("Especifica si es necesario o no para la ejecucion del SP.")]
        public Boolean Requerido
        {
            get { return requerido; }
            set { requerido = value; }
        }
        [Category("ZConexion")]
        [Description("Especifica el número o el nombre de la tabla de donde tomará el valor este componente. El orden de las tablas es sacado del retorno de la consulta al SP, en donde 1 es la primera tabla enviada.")]
        public String Tabla
        {
            get { return tabla; }
            set { tabla = value; }
        }
        [Category("ZConexion")]
        [Description("Especifica el número o el nombre de la columna de donde tomará el valor este componente. El orden de las columna es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public String Columna
        {
            get { return columna; }
            set { columna = value; }
        }
        [Category("ZConexion")]
        [Description("Especifica el número de la fila de donde tomará el valor este componente. El orden de la fila es sacado del retorno de la consulta al SP, en donde 1 es la primera fila de la tabla especificada.")]
        public int Fila
        {
            get { return fila; }
            set { fila = value; }
        }
    }
}
