using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    /// <summary>
    /// Combo box bound to a DataTable. Depending on its settings, it reads and writes its value as
    /// a 1-based position, a value column, or a display column, and builds the stored-procedure
    /// parameter for the active group.
    /// </summary>
    public class zComboBox : System.Windows.Forms.ComboBox
    {
        #region Propiedades

        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();

        private SqlParameter parametroSQL;
        /// <summary>
        /// validarTipoDatoSQL switches on the enum name of this field.
        /// </summary>
        private SqlDbType tipoDatoSQL = SqlDbType.VarChar;

        /// <summary>
        /// Column selectors hold either a 1-based column number or a column name; "1" means the
        /// first column returned.
        /// </summary>
        private String columnaVisual = "1";
        private String columnaValor = "1";
        private bool tieneValidacion;
        private string nombreCampo = String.Empty;
        private IzUserControlForm formulario;
        private bool guardarPosicion = false;
        private bool traducir = false;
        private bool enviarColumnaValor = false;
        /// <summary>
        /// Applied through SelectedIndex, where -1 clears the selection and any other value outside
        /// the item range throws.
        /// </summary>
        private int resetIndex = 0;
        private System.ComponentModel.IContainer components;

        #endregion Propiedades

        #region Constructores
        public zComboBox():base()
        {
            InitializeComponent();

            // One parameter object is reused, so every getParametro call changes and returns the
            // same instance. A SqlParameter can belong to only one SqlParameterCollection at a
            // time.
            parametroSQL = new SqlParameter();
        }

        #endregion Constructores

        #region Getters y Setters
        /// <summary>
        /// Index del combo que se establece cuando se ejecuta el metodo Reset() del control.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Index del combo que se establece cuando se ejecuta el metodo Reset() del control.")]
        public int ResetIndex
        {
            get { return resetIndex; }
            set { resetIndex = value; }
        }

        /// <summary>
        /// Colección de grupos que determinan el tipo de valor que retorna el control y los parámetros que 
        /// se enviarán al SP.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [Editor(typeof(EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return colGruposDraroVel; }
        }

        /// <summary>
        /// Establece las propiedad para validar o no el contenido del control.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get { return tieneValidacion; }
            set { tieneValidacion = value; }
        }

        /// <summary>
        /// Establece el número o el nombre de la columna que se mostrará en la lista.
        /// </summary>
        [Category("ZConexion")]
        [Description("Especifica el número o el nombre de la columna que se mostrará en la lista. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public String ColumnaVisual
        {
            get { return columnaVisual; }
            set { columnaVisual = value; }
        }

        /// <summary>
        /// Establece el número o el nombre de la columna por la cual se seleccionará la lista.
        /// </summary>
        [Category("ZConexion")]
        [Description("Especifica el número o el nombre de la columna por la cual se seleccionará la lista. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public String ColumnaValor
        {
            get { return columnaValor; }
            set { columnaValor = value; }
        }

        /// <summary>
        /// Establece la opción de guardar la posición de la lista en la que está el elemento
        /// seleccionado en la base de datos.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("True si se quiere guardar la posicion de la lista en la que se encuentra el item seleccionado.")]
        public bool GuardarPosicion
        {
            get { return guardarPosicion; }
            set { guardarPosicion = value; }
        }

        /// <summary>
        /// Establece la opción de traducir el texto del componente.
        /// </summary>
        [Category("ZTraduccion")]
        [Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return traducir; }
            set { traducir = value; }
        }

        /// <summary>
        /// Establece el nombre del campo en esencia. 
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }

        /// <summary>
        /// Establece la opción de utilizar el valor definido en la propiedad ColumnaValor como
        /// parámetro de envio al SP.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("True si lo que se enviara como parametro al SP es el valor de la propiedad 'ColumnaValor' (ValueMember) establecida previamente.")]
        public bool EnviarColumnaValor
        {
            get { return enviarColumnaValor; }
            set { enviarColumnaValor = value; }
        }
        
        #endregion

        #region Metodos

        /// <summary>
        /// Devuelve el parámetro de conexión para este control dependiendo del grupo y del formulario.
        /// </summary>
        /// <returns>Parámetro de conexión del control.</returns>
        public SqlParameter getParametro()
        {
            
            // Only the group whose name equals the container's nombreGrupoActivo (case-sensitive)
            // contributes. The result is null when no group matches, no parameter name is set, or
            // nothing is selected.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl item in ListaGruposDraroVel)
            {
                if (formulario.nombreGrupoActivo.Equals(item.NombreGrupo))
                {
                    if (item.ParametroSP == null || SelectedItem == null)
                        return null;
                    
                    parametroSQL.ParameterName = "@"+item.ParametroSP;
                    // Precedence is position first, then value column, then display text. A
                    // position is 1-based, e.g. index 2 is sent as 3.
                    if (guardarPosicion)
                        parametroSQL.Value = SelectedIndex + 1;
                    else if (enviarColumnaValor)
                        parametroSQL.Value = SelectedValue.ToString();
                    else
                        parametroSQL.Value = obtenerValorItem(SelectedItem, SelectedIndex);

                    return parametroSQL;
                }
            }

            return null;
        }

        public string obtenerValorItem(Object item, int i)
        {
            if (item == null || i < 0)
                return null;

            try
            {
                // A numeric selector becomes a 0-based index, e.g. "2" reads column 1. Non-numeric
                // text falls through to a lookup by name. The row is taken by combo index from the
                // underlying table, so combo order must equal table row order. Items that are not
                // DataRowView return ToString().
                int col = int.Parse(columnaVisual);
                col--;
                try
                {
                    return ((System.Data.DataRowView)item).DataView.Table.Rows[i][col].ToString();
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
                    return ((System.Data.DataRowView)item).DataView.Table.Rows[i][columnaVisual].ToString();
                }
                catch
                {
                    return item.ToString();
                }
            }
        }

        public string getValorItemSeleccionado()
        {
            try
            {
                // Always reads the first column of the table row. If that fails, it falls back to
                // SelectedValue, or an empty string when that is null.
                return ((System.Data.DataRowView)(this.SelectedItem)).DataView.Table.Rows[this.SelectedIndex][0].ToString();
            }
            catch
            {
                return SelectedValue == null ? String.Empty : SelectedValue.ToString();
            }
        } 

        /// <summary>
        /// Ejecuta la asignación de valor por defecto de un control.
        /// </summary>
        /// <param name="valor">Valor que se desea mostrar en el control.</param>
        public void setValor(Object valor)
        {
            try
            {
                try
                {
                    // A DataTable rebinds the list. Any other value fails this cast and goes on to
                    // select an item. A null value casts without error, so it clears DataSource.
                    DataTable dt = (DataTable)valor;
                    DataSource = dt;
                   
                    try
                    {
                        int col = int.Parse(columnaVisual);
                        col--;
                        // Same numeric-or-name rule as obtenerValorItem. An out-of-range number,
                        // e.g. "5" on a three-column table, is used literally as the member name.
                        DisplayMember = dt.Columns[col].ToString();
                    }
                    catch
                    {
                        DisplayMember = columnaVisual;
                    }

                    try
                    {
                        int col = int.Parse(columnaValor);
                        col--;
                        ValueMember = dt.Columns[col].ToString();
                    }
                    catch
                    {
                        ValueMember = columnaValor;
                    }


                }
                catch
                {
                    if (guardarPosicion)
                    {
                        // A stored position is 1-based, e.g. 3 shows Items[2]. An out-of-range
                        // position clears Text, and non-numeric input goes to the error handler.
                        int numero = int.Parse(valor.ToString());
                        numero--;
                        if (numero >= 0 && Items.Count > numero)
                            Text = Items[numero].ToString();
                        else Text = "";
                    }
                    else
                    {
                        if (enviarColumnaValor)
                        {
                            for (int i = 0; i < Items.Count; i++)
                            {
                                // Compares value-column text exactly, case included.
                                if (((DataRowView)Items[i])[ValueMember].ToString().Equals(valor.ToString()))
                                {
                                    SelectedItem = Items[i];
                                    return;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < Items.Count; i++)
                            {
                                // Display text is compared without case, and Text is set instead
                                // of SelectedItem.
                                if (valor.ToString().ToLower() == obtenerValorItem(Items[i], i).ToLower())
                                {
                                    Text = valor.ToString();
                                    return;
                                }
                            }
                        }

                        // With no match, the combo falls back to ResetIndex. The position path
                        // above never resets.
                        reset();
                    }
                }                
            }
            catch (Exception ex)
            {
                formulario = Aplicacion.BuscarContenedorPrincipal(this);
                formulario.creaManejadorErrores(ex);
            }
        }

        /// <summary>
        /// Devuelve el valor del control.
        /// </summary>
        /// <returns>Valor del control.</returns>
        public Object getValor()
        {
            // Uses the same precedence as getParametro, so setValor must receive the same kind of
            // value back.
            if (guardarPosicion)
                return SelectedIndex + 1;
            else if (enviarColumnaValor)
                return SelectedValue;
            return obtenerValorItem(SelectedItem, SelectedIndex);
        }

        /// <summary>
        /// Establece el valor por defecto del control.
        /// </summary>
        public void reset()
        {
            SelectedIndex = resetIndex < Items.Count ? resetIndex : -1;
        }

        /// <summary>
        /// Establece el valor por defecto de todos los controles dentro de un control grupo.
        /// </summary>
        public void resetAll()
        {
            reset();
        }

        /// <summary>
        /// ejecuta la validación del control en cuestión y devuelve True si la validación fué exitosa.
        /// </summary>
        /// <returns>True si la validación fué exitosa, False en caso contrario.</returns>
        public Boolean validar()
        {
            return true;
        }

        /// <summary>
        /// ejecuta la validacion del tipo de dato SQL del valor de control en cuestión
        /// </summary>
        /// <returns>True si la validacion fue exitosa, False en caso contrario</returns>
        public Boolean validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            Boolean resultado = true;

            // Types not listed here pass without a check.
            switch (tipoDatoSQL.ToString())
            {
                case "Numeric":
                    decimal numero;
                    resultado = decimal.TryParse(this.Text, out numero);
                    break;

                case "DateTime":
                    DateTime fecha;
                    resultado = DateTime.TryParse(this.Text, out fecha);

                    break;

                // Accepts only text that parses as a single byte, 0 to 255.
                case "Image":
                    byte imagen;
                    resultado = byte.TryParse(this.Text, out imagen);

                    break;

                case "Money":
                    decimal dinero;
                    resultado = decimal.TryParse(this.Text, out dinero);

                    break;

                case "Bit":
                    bool booleano;
                    resultado = bool.TryParse(this.Text, out booleano);

                    break;

                case "Varchar":
                    break;
            }

            if (!resultado)
            {
                // The container's error list holds control names, each added once and removed
                // again after a successful check.
                if (!formulario.erroresSQL.Contains(this.Name))
                    formulario.erroresSQL.Add(this.Name);

                this.ForeColor = Color.Red;
            }
            else
            {
                formulario.erroresSQL.Remove(this.Name);
            }

            // Lets the container refresh its error display under this field's name.
            formulario.getErroresSQL(nombreCampo);

            return resultado;
        }

        /// <summary>
        /// Establece la traduccion del control.
        /// </summary>
        public void ejecutarTraduccion()
        {
            Decimal t;
            // Translates unbound string items in place. Bound and non-string items are left as
            // they are.
            if (Items != null && DataSource == null)
                for (int i = 0; i < Items.Count; i++)
                {
                    String item = Items[i] as String;
                    if (!String.IsNullOrEmpty(item))
                        if (!Decimal.TryParse(item, out t))
                        {
                            String traduccion = Aplicacion.obtenerTraduccion(item);
                            if (!String.IsNullOrEmpty(traduccion))
                            {
                                Items[i] = traduccion;
                            }
                        }
                }
        }

        /// <summary>
        /// Establece el foco en el control.
        /// </summary>
        public void setFoco()
        {
            Focus();
        }
        #endregion

        #region Diseñador

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.FormattingEnabled = true;
            this.MaxDropDownItems = 100;
            this.ResumeLayout(false);
        }

        #endregion Diseñador
    }
}
