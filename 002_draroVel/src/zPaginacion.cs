using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Design;


namespace draroVel
{
    /// <summary>
    /// Clase que representa un componente de paginación en la interfaz de usuario.
    /// </summary>
    public partial class zPaginacion : UserControl
    {
        /// <summary>
        /// Constructor de la clase zPaginacion.
        /// </summary>
        public zPaginacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Obtiene o establece el tamaño de la página para la paginación.
        /// </summary>
        public int TamanoPagina
        {
            get
            {
                return (int)this.zNumericUpDown1.Value;
            }
            set
            {
                // The spinner only accepts 1 to 9999, and a value outside that range throws
                // ArgumentOutOfRangeException.
                this.zNumericUpDown1.Value = Convert.ToDecimal(value);
            }
        }
        /// <summary>
        /// Obtiene o establece el número de página actual en la paginación.
        /// </summary>
        public int PaginaActual
        {
            get
            {
                // Backspace can empty the box, and an empty or non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                return Convert.ToInt32(this.zTxtPag.Text);
            }
            set
            {
                this.zTxtPag.Text = value.ToString();
            }
        }
        /// <summary>
        /// Obtiene o establece el número total de páginas de la paginación.
        /// </summary>
        public int TotalPaginas
        {
            get
            {
                return Convert.ToInt32(this.zlblTotalPag.Text);
            }
            set
            {
                this.zlblTotalPag.Text = value.ToString();
            }
        }

        /// <summary>
        /// This is the default procedure name, used until NombreSP is changed.
        /// </summary>
        private string nombreSP = "ZeusFW_Paginacion";
        /// <summary>
        /// Obtiene o establece el nombre del procedimiento almacenado que realizará la paginación.
        /// </summary>
        [Category("ZConexion")]
        [Description("Nombre del procedimiento almacenado que realizará la paginación.")]
        public string NombreSP
        {
            get { return nombreSP; }
            set { nombreSP = value; }
        }

        private string grupoPaginacion;
        /// <summary>
        /// Obtiene o establece el nombre del grupo de paginación asociado a este componente.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Nombre del grupo sobre el cual se realizará la paginación. Todos los controles que pertenezcan a este grupo seran tomados en cuenta como parámetros del SP de páginación establecido.")]
        public string GrupoPaginacion
        {
            get { return grupoPaginacion; }
            set { grupoPaginacion = value; }
        }

        private zGrid zgrid;
        /// <summary>
        /// Obtiene o establece el control zGrid asociado a este componente de paginación.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("zGrid sobre el que se realizara la paginación.")]
        public zGrid Zgrid
        {
            get { return zgrid; }
            set { zgrid = value; }
        }
        

        private draroVel.Clases.GruposZPaginacion.ColeccionGruposZPaginacion colGruposZPaginacion = new draroVel.Clases.GruposZPaginacion.ColeccionGruposZPaginacion();
        /// <summary>
        /// Obtiene la colección de grupos de zPaginación asociados a este componente.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [Editor(typeof(draroVel.Clases.GruposZPaginacion.EditorColeccionesZPaginacion), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual draroVel.Clases.GruposZPaginacion.ColeccionGruposZPaginacion ListaGruposZPaginacion
        {
            get
            {
                return this.colGruposZPaginacion;
            }
        }
        
        /// <summary>
        /// DataSet que almacena el resultado de la paginación.
        /// </summary>
        protected DataSet ds;

        /// <summary>
        /// Referencia al formulario que contiene al control de paginación.
        /// </summary>
        public IzUserControlForm formulario;

        /// <summary>
        /// Establece los valores de los campos de paginación.
        /// </summary>
        /// <param name="pagina">Número de página actual.</param>
        /// <param name="num_registros">Número de registros por página.</param>
        /// <param name="paginas_totales">Total de páginas.</param>
        public void setValores(int pagina, int num_registros, int paginas_totales)
        {
            this.zTxtPag.Text = pagina.ToString();
            // The same range rule applies here, so num_registros must be between 1 and 9999.
            this.zNumericUpDown1.Value = num_registros;
            this.zlblTotalPag.Text = paginas_totales.ToString();
        }

        /// <summary>
        /// Realiza la paginación basada en el procedimiento almacenado y los parámetros definidos.
        /// </summary>
        private void paginar()
        {
            // The cast throws InvalidCastException when the outer container is not a zForm. It
            // runs before the try block, so that case never reaches creaManejadorErrores.
            zForm f = (zForm)Aplicacion.BuscarContenedorPrincipal(this);

            // This must be set first, because getParametro matches groups against
            // nombreGrupoActivo; it decides which group's parameters go into the request.
            f.nombreGrupoActivo = grupoPaginacion;
            // The group object too: cargar reads its ActivarOper before any other group has run.
            f.getGrupoActivo(grupoPaginacion);
            // These keys are removed before being added so that each request carries only the
            // current page and size, with one entry per key.
            f.ParametrosAdicionales.Remove("OP");
            f.ParametrosAdicionales.Remove("in_num_pagina");
            f.ParametrosAdicionales.Remove("in_tam_pagina");
            f.ParametrosAdicionales.Add("OP", "P");
            f.ParametrosAdicionales.Add("in_num_pagina", zTxtPag.Text);
            f.ParametrosAdicionales.Add("in_tam_pagina", zNumericUpDown1.Value.ToString());
            try
            {
                f.cargarPropiedades(grupoPaginacion);
                // The procedure is expected to return two tables: first the rows for the grid,
                // then one row with in_num_pagina, in_tam_pagina and in_total_paginas.
                ds = AppDatabase.ZeusFW_Global_Method(NombreSP, f.ParametrosSQL.ToArray()).GetToData();
                if (!asignarValores())
                {
                    f.mostrarMensaje("EstablecerGrilla", true, "error");
                }
            }
            catch (Exception ex)
            {
                f.creaManejadorErrores(ex);
            }
        }
        /// <summary>
        /// Asigna los valores obtenidos del resultado de la paginación a los controles correspondientes.
        /// </summary>
        /// <returns>True si se asignaron los valores correctamente; de lo contrario, False.</returns>
        protected bool asignarValores()
        {
            // A grid without a DataSource is left untouched, and paginar then shows the
            // "EstablecerGrilla" error.
            if (zgrid.DataSource == null)
                return false;
            zgrid.setValor(ds.Tables[0]);
            zTxtPag.Text = ds.Tables[1].Rows[0]["in_num_pagina"].ToString();
            // The returned page size must also fall within 1 to 9999, or this assignment throws.
            zNumericUpDown1.Value = Convert.ToDecimal(ds.Tables[1].Rows[0]["in_tam_pagina"].ToString());
            zlblTotalPag.Text = ds.Tables[1].Rows[0]["in_total_paginas"].ToString();

            return true;
        }
        /// <summary>
        /// Obtiene los valores actuales de los campos de paginación.
        /// </summary>
        /// <returns>Diccionario con los valores de la página actual, tamaño de página y total de páginas.</returns>
        public Dictionary<string, int> getValor()
        {
            // The values are read through the properties, so a non-numeric page box makes this
            // throw.
            return new Dictionary<string, int>
                                     {
                                         { "in_num_pagina", PaginaActual },
                                         { "in_tam_pagina", this.TamanoPagina },
                                         { "in_total_paginas", this.TotalPaginas }
                                     };
        }
        /// <summary>
        /// Obtiene una lista de parámetros SQL definidos por los grupos de zPaginación.
        /// </summary>
        /// <returns>Lista de parámetros SQL.</returns>
        public List<SqlParameter> getParametro()
        {
            List<SqlParameter> param = new List<SqlParameter>();
            // This also stores the container in formulario.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            // Only the first group whose name equals the active group is used. Its flags choose
            // which of the three values become parameters, each named with an "@" prefix.
            foreach (draroVel.Clases.GruposZPaginacion.GrupoZPaginacion grupoPag in ListaGruposZPaginacion)
            {
                if (formulario.nombreGrupoActivo.Equals(grupoPag.NombreGrupo))
                {
                    if (grupoPag.CargaPaginaActual)
                    {
                        param.Add(new SqlParameter("@" + grupoPag.ParametroPaginaActual, PaginaActual));
                    }
                    if (grupoPag.CargaTamanoPagina)
                    {
                        param.Add(new SqlParameter("@" + grupoPag.ParametroTamanoPagina, TamanoPagina));
                    }
                    if (grupoPag.CargaTotalPags)
                    {
                        param.Add(new SqlParameter("@" + grupoPag.ParametroTotalPags, TotalPaginas));
                    }

                    return param;
                }
            }
            // Returns null, not an empty list, when no group matches the active group or the
            // collection is empty.
            return null;
        }
        /// <summary>
        /// Establece los valores de los campos de paginación basados en los datos proporcionados.
        /// </summary>
        /// <param name="valor">DataTable con los datos de paginación.</param>
        public void setValor(object valor)
        {
            try
            {
                // Anything other than a DataTable throws InvalidCastException.
                DataTable dt = (DataTable)valor;
                // Only the first row is read, and an empty table leaves all three values
                // unchanged.
                if (dt.Rows.Count > 0)
                {
                    // Every group is applied, not only the active one, so a later group overwrites
                    // values set by an earlier one.
                    foreach (draroVel.Clases.GruposZPaginacion.GrupoZPaginacion grupoPag in ListaGruposZPaginacion)
                    {
                        if (grupoPag.DescargaPaginaActual && dt.Columns.Contains(grupoPag.ColumnaPaginaActual))
                        {
                            PaginaActual = Convert.ToInt32(dt.Rows[0][grupoPag.ColumnaPaginaActual]);
                        }
                        if (grupoPag.DescargaTamanoPagina && dt.Columns.Contains(grupoPag.ColumnaTamanoPagina))
                        {
                            TamanoPagina = Convert.ToInt32(dt.Rows[0][grupoPag.ColumnaTamanoPagina]);
                        }
                        if (grupoPag.DescargaTotalPags && dt.Columns.Contains(grupoPag.ColumnaTotalPags))
                        {
                            TotalPaginas = Convert.ToInt32(dt.Rows[0][grupoPag.ColumnaTotalPags]);
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Maneja el evento KeyPress del campo de texto donde el usuario ingresa el número de página.
        /// </summary>
        private void zTxtPag_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) pass; a minus sign or a letter is swallowed.
            // Pasted text does not raise KeyPress, so it is not filtered here.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        private void zBoton1_Click(object sender, EventArgs e)
        {
            paginar();
        }

        private void zbAdelante1_Click(object sender, EventArgs e)
        {
            int pag;
            int.TryParse(zTxtPag.Text, out pag);
            pag = pag + 1;

            // Moving past the end is clamped. On page 5 of 5 the next page would be 6, so the box
            // stays at 5 and the same page is requested again.
            zTxtPag.Text = pag > Convert.ToInt32(zlblTotalPag.Text) ? zlblTotalPag.Text : pag.ToString();
            paginar();
        }

        private void zbAtras1_Click(object sender, EventArgs e)
        {
            int pag;
            int.TryParse(zTxtPag.Text, out pag);
            pag = pag - 1;
            // Moving before the start is clamped. From page 1 the box stays at 1.
            zTxtPag.Text = pag < 1 ? "1" : pag.ToString();
            paginar();
        }

        private void zbAdelanteTope1_Click(object sender, EventArgs e)
        {
            zTxtPag.Text = zlblTotalPag.Text;
            paginar();
        }

        private void zbAtrasTope1_Click(object sender, EventArgs e)
        {
            zTxtPag.Text = "1";
            paginar();
        }
    }
}
