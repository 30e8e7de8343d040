/*
 * Configures paging for a named group by binding three values: the current page, the page size and
 * the total page count. Each value has the same six settings GrupoZControl has for a single value:
 * parameter name, Carga, Descarga, and the table, column and row to read back. The fields only
 * store these settings, with no checks. NombreGrupo is the key ColeccionGruposZPaginacion keeps
 * unique.
 */
using System;
using System.ComponentModel;

namespace draroVel.Clases.GruposZPaginacion
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GrupoZPaginacion
    {
        /// <summary>
        /// A null name lets a new group through the collection's duplicate check, which runs only
        /// at insert time.
        /// </summary>
        private string nombreGrupo = null;
        /// <summary>
        /// All three parameter names start null, so no stored procedure parameter is named until
        /// one is set.
        /// </summary>
        private string parametroPaginaActual = null;
        /// <summary>
        /// The current page starts both sent and read back.
        /// </summary>
        private Boolean cargaPaginaActual = true;
        private Boolean descargaPaginaActual = true;
        /// <summary>
        /// Every locator starts at "1", "1" and 1, pointing at the first table, column and row.
        /// Table and column are strings so they can hold a name as well as a number.
        /// </summary>
        private string tablaPaginaActual = "1";
        private string columnaPaginaActual = "1";
        private int filaPaginaActual = 1;
        private string parametroTamanoPagina = null;
        /// <summary>
        /// Page size starts with the same defaults as the current page.
        /// </summary>
        private Boolean cargaTamanoPagina = true;
        private Boolean descargaTamanoPagina = true;
        private string tablaTamanoPagina = "1";
        private string columnaTamanoPagina = "1";
        private int filaTamanoPagina = 1;
        private string parametroTotalPags = null;
        /// <summary>
        /// Unlike the other two values, the total page count starts with Carga false and Descarga
        /// true. By default it is only read back from the result and not sent.
        /// </summary>
        private Boolean cargaTotalPags = false;
        private Boolean descargaTotalPags = true;
        private string tablaTotalPags = "1";
        private string columnaTotalPags = "1";
        private int filaTotalPags = 1;
        /// <summary>
        /// Left at the enum's default value until set.
        /// </summary>
        private TipoGrupo tipoGrupo;

        [Category("ZGrupo")]
        [Description("Codigo con el que se identificara el grupo.")]
        public String NombreGrupo { get { return nombreGrupo; } set { nombreGrupo = value; } }

        [Category("ZGrupo")]
        [Description("Especifica el tipo de grupo al que pertence.")]
        public TipoGrupo TipoGrupo { get { return tipoGrupo; } set { tipoGrupo = value; } }

        #region ZPaginaActual
        /// <summary>
        /// These six properties read and write their fields with no validation. A Fila below 1 or
        /// an empty Tabla is stored as given.
        /// </summary>
        [Category("ZPaginaActual")]
        [Description("Nombre del parámetro que representa el Número de la Página Actual, al que se le asignará el valor del componente.")]
        public String ParametroPaginaActual
        {
            get { return parametroPaginaActual; }
            set { parametroPaginaActual = value; }
        }

        [Category("ZPaginaActual")]
        [Description("Indica si el valor del componente será enviado al stored procedure")]
        public Boolean CargaPaginaActual
        {
            get { return cargaPaginaActual; }
            set { cargaPaginaActual = value; }
        }

        [Category("ZPaginaActual")]
        [Description("Indica si el valor del componente será modificado con el resultado de la consulta")]
        public Boolean DescargaPaginaActual
        {
            get { return descargaPaginaActual; }
            set { descargaPaginaActual = value; }
        }

        [Category("ZPaginaActual")]
        [Description("Especifica el número o el nombre de la tabla de donde tomará el valor este componente. El orden de las tablas es sacado del retorno de la consulta al SP, en donde 1 es la primera tabla enviada.")]
        public String TablaPaginaActual
        {
            get { return tablaPaginaActual; }
            set { tablaPaginaActual = value; }
        }

        [Category("ZPaginaActual")]
        [Description("Especifica el número o el nombre de la columna de donde tomará el valor este componente. El orden de las columna es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public String ColumnaPaginaActual
        {
            get { return columnaPaginaActual; }
            set { columnaPaginaActual = value; }
        }

        [Category("ZPaginaActual")]
        [Description("Especifica el número de la fila de donde tomará el valor este componente. El orden de la fila es sacado del retorno de la consulta al SP, en donde 1 es la primera fila de la tabla especificada.")]
        public int FilaPaginaActual
        {
            // Counted from 1, per its description, so the default 1 is the first row.
            get { return filaPaginaActual; }
            set { filaPaginaActual = value; }
        }
        #endregion

        #region ZTamanoPagina
        /// <summary>
        /// Same six settings as the current-page block, applied to the page size, with identical
        /// defaults.
        /// </summary>
        [Category("ZTamanoPagina")]
        [Description("Nombre del parámetro que representa el Tamaño de la Página, al que se le asignará el valor del componente.")]
        public String ParametroTamanoPagina
        {
            get { return parametroTamanoPagina; }
            set { parametroTamanoPagina = value; }
        }

        [Category("ZTamanoPagina")]
        [Description("Indica si el valor del componente será enviado al stored procedure.")]
        public Boolean CargaTamanoPagina
        {
            get { return cargaTamanoPagina; }
            set { cargaTamanoPagina = value; }
        }

        [Category("ZTamanoPagina")]
        [Description("Indica si el valor del componente será modificado con el resultado de la consulta")]
        public Boolean DescargaTamanoPagina
        {
            get { return descargaTamanoPagina; }
            set { descargaTamanoPagina = value; }
        }

        [Category("ZTamanoPagina")]
        [Description("Especifica el número o el nombre de la tabla de donde tomará el valor este componente. El orden de las tablas es sacado del retorno de la consulta al SP, en donde 1 es la primera tabla enviada.")]
        public String TablaTamanoPagina
        {
            get { return tablaTamanoPagina; }
            set { tablaTamanoPagina = value; }
        }

        [Category("ZTamanoPagina")]
        [Description("Especifica el número o el nombre de la columna de donde tomará el valor este componente. El orden de las columna es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public String ColumnaTamanoPagina
        {
            get { return columnaTamanoPagina; }
            set { columnaTamanoPagina = value; }
        }

        [Category("ZTamanoPagina")]
        [Description("Especifica el número de la fila de donde tomará el valor este componente. El orden de la fila es sacado del retorno de la consulta al SP, en donde 1 es la primera fila de la tabla especificada.")]
        public int FilaTamanoPagina
        {
            get { return filaTamanoPagina; }
            set { filaTamanoPagina = value; }
        }
        #endregion

        #region ZTotalPaginas
        /// <summary>
        /// Same six settings again, for the total page count. Only CargaTotalPags differs in its
        /// default, starting false.
        /// </summary>
        [Category("ZTotalPaginas")]
        [Description("Nombre del parámetro que representa el Total de la Páginas, al que se le asignará el valor del componente.")]
        public String ParametroTotalPags
        {
            get { return parametroTotalPags; }
            set { parametroTotalPags = value; }
        }

        [Category("ZTotalPaginas")]
        [Description("Indica si el valor del componente será enviado al stored procedure.")]
        public Boolean CargaTotalPags
        {
            get { return cargaTotalPags; }
            set { cargaTotalPags = value; }
        }

        [Category("ZTotalPaginas")]
        [Description("Indica si el valor del componente será modificado con el resultado de la consulta")]
        public Boolean DescargaTotalPags
        {
            get { return descargaTotalPags; }
            set { descargaTotalPags = value; }
        }

        [Category("ZTotalPaginas")]
        [Description("Especifica el número o el nombre de la tabla de donde tomará el valor este componente. El orden de las tablas es sacado del retorno de la consulta al SP, en donde 1 es la primera tabla enviada.")]
        public String TablaTotalPags
        {
            get { return tablaTotalPags; }
            set { tablaTotalPags = value; }
        }

        [Category("ZTotalPaginas")]
        [Description("Especifica el número o el nombre de la columna de donde tomará el valor este componente. El orden de las columna es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public String ColumnaTotalPags
        {
            get { return columnaTotalPags; }
            set { columnaTotalPags = value; }
        }

        [Category("ZTotalPaginas")]
        [Description("Especifica el número de la fila de donde tomará el valor este componente. El orden de la fila es sacado del retorno de la consulta al SP, en donde 1 es la primera fila de la tabla especificada.")]
        public int FilaTotalPags
        {
            get { return filaTotalPags; }
            set { filaTotalPags = value; }
        }
        #endregion

    }
}
