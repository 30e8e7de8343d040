using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using draroVel.Clases;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    /// <summary>
    /// Control que permite mostrar una lista de elementos. No obtiene los valores por sí solo.
    /// </summary>
    public class zList : ListBox
    {
        #region Clases Privadas Y Enums
        /// <summary>
        /// Created once and reused. Every getParametro call mutates and returns this same instance,
        /// so a caller holding an earlier result sees its name and value change.
        /// </summary>
        private SqlParameter parametroSQL;
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        private bool tieneValidacion = false;
        private SqlDbType tipoDatoSQL = SqlDbType.VarChar;
        private IzUserControlForm formulario;
        /// <summary>
        /// All three columns default to "1", the first column of the result. Numbers are 1-based,
        /// and any non-numeric text is treated as a column name.
        /// </summary>
        private string columnaVisual = "1";
        private string columnaValor = "1";
        private string columnaSeleccion = "1";
        /// <summary>
        /// Off by default, unlike zLabel.
        /// </summary>
        private bool traducir = false;
        private string nombreCampo = string.Empty;
        #endregion

        #region Constructor
        public zList()
        {
            InitializeComponent();
            this.parametroSQL = new SqlParameter();
        }
        #endregion

        #region Propiedades
        private bool enviarValorItemSeleccionado = false;
        /// <summary>
        /// Especifica si se enviará solo el valor del item seleccionado ó el control completo en formato XML.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Especifica si se enviará solo el valor del item seleccionado ó el control completo en formato XML.")]
        public bool EnviarValorItemSeleccionado
        {
            get { return this.enviarValorItemSeleccionado; }
            set { enviarValorItemSeleccionado = value; }
        }
        /// <summary>
        /// Grupos con sus respectivas propiedades asignadas a este componente.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(EditorColeccionesDraroVel), typeof(UITypeEditor))]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return this.colGruposDraroVel; }
        }
        /// <summary>
        /// Especifica si el control tiene o no algun tipo de validacion.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get { return this.tieneValidacion; }
            set { this.tieneValidacion = value; }
        }
        /// <summary>
        /// Especifica el número o el nombre de la columna que se mostrará en la lista.
        /// El orden de las columnas es sacado del retorno de la consulta al SP, en donde  1 es la primera columna enviada.
        /// </summary>
        [Category("ZConexion")]
        [Description("Especifica el número o el nombre de la columna que se mostrará en la lista. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaVisual
        {
            get { return this.columnaVisual; }
            set { this.columnaVisual = value; }
        }
        /// <summary>
        /// Especifica el número o el nombre de la columna por la cual se seleccionará la lista.
        /// El orden de las columnas es sacado del retorno de la consulta al SP, en donde  1 es la primera columna enviada.
        /// </summary>
        [Category("ZConexion")]
        [Description("Especifica el número o el nombre de la columna por la cual se seleccionará la lista. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaValor
        {
            get { return this.columnaValor; }
            set { this.columnaValor = value; }
        }
        /// <summary>
        /// Especifica el número o el nombre de la columna que determinara si el item de la lista esta seleccionado o no.
        /// El orden de las columnas es sacado del retorno de la consulta al SP, en donde  1 es la primera columna enviada.
        /// </summary>
        [Category("ZConexion")]
        [Description("Especifica el número o el nombre de la columna que tiene los valores que determinaran si el item de la lista esta seleccionado o no. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaSeleccion
        {
            get { return this.columnaSeleccion; }
            set { this.columnaSeleccion = value; }
        }
        /// <summary>
        /// True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.
        /// </summary>
        [Category("ZTraduccion")]
        [Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return this.traducir; }
            set { this.traducir = value; }
        }
        /// <summary>
        /// Especificar el nombre del campo que representa.
        /// Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get { return this.nombreCampo; }
            set { this.nombreCampo = value; }
        }
        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Se utiliza para obtener el parámetro @SQL para ser enviado al SP.
        /// </summary>
        /// <returns>Parametro SQL</returns>
        public SqlParameter getParametro()
        {
            // Only the first group whose NombreGrupo equals the container's active group is used.
            // No match, or a match with a null ParametroSP or, in single-value mode, no selected
            // item, returns null so the caller can skip this control.
            IzUserControlForm contenedorPrincipal = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl grupoActual in this.ListaGruposDraroVel)
            {
                if (contenedorPrincipal.nombreGrupoActivo.Equals(grupoActual.NombreGrupo))
                {
                    if (grupoActual.ParametroSP == null || (this.enviarValorItemSeleccionado && this.SelectedIndex < 0))
                    {
                        return null;
                    }
                    // ParametroSP "Ids" yields "@Ids".
                    this.parametroSQL.ParameterName = "@" + grupoActual.ParametroSP;
                    // The XML path yields null if building the XML failed.
                    this.parametroSQL.Value = this.enviarValorItemSeleccionado ? getValorItemSeleccionado() : this.ListToXML();
                    return this.parametroSQL;
                }
            }
            return null;
        }
        /// <summary>
        /// Coloca el valor suministrado al control.
        /// Debe suministrarse un DataTable; ColumnaVisual, ColumnaValor y ColumnaSeleccion indican las columnas a utilizar.
        /// </summary>
        public void setValor(object valor)
        {
            // Any failure, including a valor that is not a DataTable, goes to the container's
            // error handler and keeps whatever binding was already applied.
            try
            {
                DataTable resultados = (DataTable)valor;
                // DataSource is assigned first because the selections below index items that exist
                // only once the table is bound.
                this.DataSource = resultados;
                try
                {
                    // ColumnaVisual "2" gives index 1 and the name of the second column. A
                    // non-numeric value, or a number past the last column, throws and falls to the
                    // catch, which uses the text as a column name.
                    int colVisual = int.Parse(this.columnaVisual);
                    colVisual--;
                    this.DisplayMember = resultados.Columns[colVisual].ToString();
                }
                catch
                {
                    this.DisplayMember = this.columnaVisual;
                }
                try
                {
                    int colValor = int.Parse(this.columnaValor);
                    colValor--;
                    this.ValueMember = resultados.Columns[colValor].ToString();
                }
                catch
                {
                    this.ValueMember = this.columnaValor;
                }
                try
                {
                    // A row is selected when this column reads exactly "true", "True" or "1".
                    // "TRUE", "0", empty text and DBNull leave it unselected. Row i is taken to be
                    // list item i.
                    int colSeleccion = int.Parse(this.columnaSeleccion);
                    colSeleccion--;
                    for (int i = 0; i < resultados.Rows.Count; i++)
                    {
                        if (resultados.Rows[i][colSeleccion].ToString() == "true" || resultados.Rows[i][colSeleccion].ToString() == "True" || resultados.Rows[i][colSeleccion].ToString() == "1")
                            this.SetSelected(i, true);
                    }
                }
                catch
                {
                    for (int i = 0; i < resultados.Rows.Count; i++)
                    {
                        if (resultados.Rows[i][this.columnaSeleccion].ToString() == "true" || resultados.Rows[i][this.columnaSeleccion].ToString() == "True" || resultados.Rows[i][this.columnaSeleccion].ToString() == "1")
                            this.SetSelected(i, true);
                    }
                }
            }
            catch (Exception ex)
            {
                this.formulario = Aplicacion.BuscarContenedorPrincipal(this);
                this.formulario.creaManejadorErrores(ex);
            }
        }
        /// <summary>
        /// Obtiene el valor actual del control.
        /// Formato XML: &lt;rows&gt;&lt;row&gt;&lt;Indice/&gt;&lt;Seleccionado/&gt;&lt;Valor/&gt;&lt;ColumnaValor/&gt;&lt;/row&gt;&lt;/rows&gt;
        /// El elemento ColumnaValor se obtendrá de la columna presentada en ValueMember.
        /// </summary>
        public object getValor()
        {
            return this.ListToXML();
        }
        /// <summary>
        /// Coloca el control en un estado inicial, eliminando items seleccionados.
        /// </summary>
        public void reset()
        {
            // Only clears selections; the items and their binding stay.
            for (int i = 0; i < this.Items.Count; i++)
            {
                this.SetSelected(i, false);
            }
        }
        /// <summary>
        /// Borra toda la lista desligada su fuente de datos.
        /// </summary>
        public void resetAll()
        {
            try
            {
                // Items.Clear throws while DataSource is set, so a bound list is emptied by
                // unbinding instead.
                this.Items.Clear();
            }
            catch
            {
                this.DataSource = null;
            }
        }
        /// <summary>
        /// Valida el control. True si es válido, False en caso Contrario
        /// </summary>
        public bool validar()
        {
            // Always true; TieneValidacion is not consulted.
            return true;
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Se utiliza para validar el tipo de dato sql.
        /// </summary>
        /// <returns>Retorna un valor de Tipo Bool, true si es correcto y false si hay un error</returns>
        public bool validarTipoDatoSQL()
        {
            // Matches on the enum's name, and any type without a case counts as valid.
            this.formulario = Aplicacion.BuscarContenedorPrincipal(this);
            bool isNumber = true;
            switch (this.tipoDatoSQL.ToString())
            {
                case "Numeric":
                    Decimal decimalValue;
                    isNumber = Decimal.TryParse(this.Text, out decimalValue);
                    break;
                case "DateTime":
                    DateTime fecha;
                    isNumber = DateTime.TryParse(this.Text, out fecha);
                    break;
                case "Image":
                    Byte doubleValue;
                    isNumber = Byte.TryParse(this.Text, out doubleValue);
                    break;
                case "Money":
                    isNumber = Decimal.TryParse(this.Text, out decimalValue);
                    break;
                case "Bit":
                    bool boolean;
                    isNumber = Boolean.TryParse(this.Text, out boolean);
                    break;
                case "Varchar":
                    break;
                default:
                    break;
            }
            // The control's name appears in erroresSQL at most once, and a later valid check
            // removes it.
            if (!isNumber)
            {
                if (!this.formulario.erroresSQL.Contains(this.Name))
                    this.formulario.erroresSQL.Add(this.Name);
                this.ForeColor = Color.Red;
            }
            else
            {
                this.formulario.erroresSQL.Remove(this.Name);
            }
            // Called on both outcomes, passing NombreCampo as the name shown in error messages.
            this.formulario.getErroresSQL(this.nombreCampo);
            return isNumber;
        }
        /// <summary>
        /// Se utiliza para transformar una lista en xml
        /// </summary>
        /// <returns>Retorna un valor de tipo string con XML de la lista</returns>
        private string ListToXML()
        {
            try
            {
                // Every item must be a DataRowView. Any other item type throws, and the method
                // reports the error and returns null. For two items with only the second selected
                // the result is "<rows><row>
                // <Indice>0</Indice><Seleccionado>0</Seleccionado>…</row><row>
                // <Indice>1</Indice><Seleccionado>1</Seleccionado>…</row></rows>".
                string xml = "<rows>";
                for (int i = 0; i < this.Items.Count; i++)
                {
                    string fila = this.Items[i].ToString();
                    xml += "<row> ";
                    xml = xml + "<Indice>" + i.ToString() + "</Indice>";
                    xml += "<Seleccionado>";
                    if (this.SelectedItems.Contains(this.Items[i]))
                        xml += "1";
                    else
                        xml += "0";
                    xml += "</Seleccionado>";
                    // Valor is the ColumnaVisual text and ColumnaValor is the ValueMember column
                    // of the same row.
                    xml = xml + "<Valor>" + System.Security.SecurityElement.Escape(this.obtenerValorItem(this.Items[i], i)) + "</Valor>";
                    xml = xml + "<ColumnaValor>" + System.Security.SecurityElement.Escape(((System.Data.DataRowView)this.Items[i])[this.ValueMember].ToString()) + "</ColumnaValor>";
                    xml += "</row>";
                }
                xml += "</rows>";
                return xml;
            }
            catch (Exception ex)
            {
                this.formulario = Aplicacion.BuscarContenedorPrincipal(this);
                this.formulario.creaManejadorErrores(ex);
                return null;
            }
        }
        /// <summary>
        /// Obtiene el valor de una fila en el control en base al indice de la column que muestra información.
        /// </summary>
        /// <param name="item">DataRowView con la informacion de la fila actual</param>
        /// <param name="i">Indice del item dentro de la lista</param>
        /// <returns>Valor del campo especificado</returns>
        public string obtenerValorItem(object item, int i)
        {
            // Reads row i of the underlying table, not of the view, so the result matches the list
            // only while the view is unsorted and unfiltered. It falls back to the column name,
            // then to the item's own text.
            if (item == null) return null;
            try
            {
                int colVisual = int.Parse(this.columnaVisual);
                colVisual--;
                try
                {
                    return ((System.Data.DataRowView)item).DataView.Table.Rows[i][colVisual].ToString();
                }
                catch
                {
                    return item.ToString();
                }
            }
            catch
            {
                try
                {
                    return ((System.Data.DataRowView)item).DataView.Table.Rows[i][this.columnaVisual].ToString();
                }
                catch
                {
                    return item.ToString();
                }
            }
        }
        #endregion

        #region Implementacion de Metodos de IzControl
        /// <summary>
        /// Ejecuta la traduccion del componente seleccionado.
        /// </summary>
        public void ejecutarTraduccion()
        {
            System.Decimal aux;
            // Entries that are empty or that parse as a decimal are skipped, as in zLabel. A
            // translated entry is written back into Items.
            for (int i = 0; i < this.Items.Count; i++)
            {
                string texto = this.Items[i] as string;
                if (!string.IsNullOrEmpty(texto) && !System.Decimal.TryParse(texto, out aux))
                {
                    string traduccion = Aplicacion.obtenerTraduccion(texto);
                    if (!string.IsNullOrEmpty(traduccion))
                        this.Items[i] = traduccion;
                }
            }
        }
        /// <summary>
        /// Pone el foco del usuario en el control.
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        }
        #endregion

        #region Metodos Publicos
        public object getValorItemSeleccionado()
        {
            // Returns the ValueMember column of the first selected item. Needs a selection and
            // DataRowView items.
            return ((System.Data.DataRowView)this.Items[this.SelectedIndex])[this.ValueMember];
        }
        #endregion

        #region Componentes Diseñados

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // zList
            // 
            this.BackColor = System.Drawing.Color.FromArgb(231, 239, 239);
            this.Size = new System.Drawing.Size(120, 95);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
