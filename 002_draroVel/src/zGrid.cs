/*
 * Extends DataGridView so that its rows can be loaded from a DataTable and sent back to the
 * database as an XML string inside a SqlParameter. setValor binds the table, either onto the
 * designer columns or onto generated ones, and rewrites cell values through the configured column
 * formats. getParametro and getValor build the XML through GridToXML, which calls AddNodeToXml
 * once per emitted row. The parameter name comes from the group in ListaGruposDraroVel whose name
 * equals the main container's active group, found with Aplicacion.BuscarContenedorPrincipal.
 * Errors are passed to that container's creaManejadorErrores, and KeyDown opens dialogs on F9 and
 * Ctrl+C.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using draroVel.zForms;
using draroVel.Clases.GruposDraroVel;
using System.Drawing.Design;
using draroVel.Clases.Listas.FormatosColumnasZGrid;
using System.Collections.Generic;

namespace draroVel
{
    public class zGrid : DataGridView
    {
        /// <summary>
        /// One instance is shared by every getParametro call, and each call overwrites its name and
        /// value.
        /// </summary>
        private SqlParameter parametroSQL;
        /// <summary>
        /// Read by validarTipoDatoSQL to choose how Text is parsed.
        /// </summary>
        private SqlDbType tipoDatoSQL = SqlDbType.VarChar;
        /// <summary>
        /// Stays true until setValor receives its first table with at least one row.
        /// </summary>
        private Boolean primerSet = true;
        private Boolean tieneValidacion = false;
        private Boolean enviarLineasSeleccionadas;
        private Boolean enviarNombreColumnaXml;
        private Boolean cargarColumnasDelSP;
        private String nombreCampo = String.Empty;
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        private String columnaSeleccion = String.Empty;
        /// <summary>
        /// Assigned from Aplicacion.BuscarContenedorPrincipal by validarTipoDatoSQL and GridToXML
        /// before they use it.
        /// </summary>
        public IzUserControlForm formulario;
        /// <summary>
        /// Once swtBusqueda is 0, this instance is reused on every later F9 press.
        /// </summary>
        private frmBuscarEnGrillaF9 BusquedaTextos = new frmBuscarEnGrillaF9();
        /// <summary>
        /// Is 1 until the first F9 call, then 0; Llamado_F9 creates a fresh dialog only while it is
        /// 1.
        /// </summary>
        private Byte swtBusqueda = 1;
        private ColeccionFormatosColumnasZGrid colFormatosColumnas = new ColeccionFormatosColumnasZGrid();
        /// <summary>
        /// Holds the first non-empty DataTable passed to setValor. Later calls do not replace it,
        /// but the format step can still rewrite its values if the same table is passed again.
        /// </summary>
        public DataTable consultaPrincipal;
        private IContainer components;

        public zGrid()
        {
            // Styling and the KeyDown hook are set up before the reusable parameter is created.
            this.InitializeComponent();
            this.parametroSQL = new SqlParameter();
        }

        #region PROPIEDADES

        /// <summary>
        /// When true, setValor clears the designer columns and binds the table directly.
        /// </summary>
        [Category("ZPropiedades"), Description("Especifica si las columnas que se mostrarán en el control son las especificadas por lo retornado del SP.")]
        public Boolean CargarColumnasDelSP
        {
            get { return this.cargarColumnasDelSP; }
            set { this.cargarColumnasDelSP = value; }
        }

        /// <summary>
        /// True uses column Name and false uses HeaderText as the XML element name in AddNodeToXml.
        /// </summary>
        [Category("ZPropiedades"), Description("Especifica si cuando se cree el XML que se enviara a la base de datos se tendra en cuenta la propiedad Nombre o HeaderText de las columnas.")]
        public Boolean EnviarNombreColumnaXml
        {
            get { return this.enviarNombreColumnaXml; }
            set { this.enviarNombreColumnaXml = value; }
        }

        /// <summary>
        /// When true, GridToXML checks ColumnaSeleccion and emits only the rows whose selection
        /// cell converts to true.
        /// </summary>
        [Category("ZPropiedades"), Description("Especifica si lo que se enviará al SP son solo las lineas seleccionadas por una columna establecida.")]
        public Boolean EnviarLineasSeleccionadas
        {
            get { return this.enviarLineasSeleccionadas; }
            set { this.enviarLineasSeleccionadas = value; }
        }

        [Category("ZPropiedades"), Description("Columna que determina si la linea se enviará como parte del xml al SP.")]
        public String ColumnaSeleccion
        {
            get { return this.columnaSeleccion; }
            set { this.columnaSeleccion = value; }
        }

        [Category("ZPropiedades"), Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public Boolean TieneValidacion
        {
            get { return this.tieneValidacion; }
            set { this.tieneValidacion = value; }
        }

        /// <summary>
        /// Read-only; the designer serializes its contents. getParametro compares each entry's
        /// NombreGrupo with the container's active group name.
        /// </summary>
        [Category("ZPropiedades"), Description("Grupos con sus respectivas propiedades asignadas a este componente."),
            Editor(typeof(EditorColeccionesDraroVel), typeof(UITypeEditor)),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return this.colGruposDraroVel; }
        }

        /// <summary>
        /// Passed to formulario.getErroresSQL after each validarTipoDatoSQL call.
        /// </summary>
        [Category("ZPropiedades"), Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public String NombreCampo
        {
            get { return this.nombreCampo; }
            set { this.nombreCampo = value; }
        }

        /// <summary>
        /// Each NombreColumna is compared to column names after uppercasing, in both setValor and
        /// AddNodeToXml.
        /// </summary>
        [Category("ZPropiedades"), Description("Lista de las columnas con los formatos que se les establecerá a cada una."), 
            Editor(typeof(EditorFormatosColumnasZGrid), typeof(UITypeEditor)),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),]
        public virtual ColeccionFormatosColumnasZGrid ListaFormatosColumnas
        {
            get { return this.colFormatosColumnas; }
        }
        #endregion

        #region IZDATAS
        public SqlParameter getParametro()
        {
            IzUserControlForm c = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl grupo in this.ListaGruposDraroVel)
            {
                if (c.nombreGrupoActivo.Equals(grupo.NombreGrupo))
                {
                    if (grupo.ParametroSP == null)
                    {
                        return null;
                    }
                    else
                    {
                        this.parametroSQL.ParameterName = "@" + grupo.ParametroSP;
                        this.parametroSQL.Value = this.GridToXML();

                        return this.parametroSQL;
                    }
                }
            }
            return null;
        }

        public void setValor(object valor)
        {
            // The cast and t.Rows sit outside the try block, so a value that is not a DataTable,
            // or is null, throws to the caller.
            DataTable t = (DataTable)valor;
            //Esto me servirá para referenciarme al grid original
            if (this.primerSet == true && t.Rows.Count > 0)
            {
                this.consultaPrincipal = t;
                this.primerSet = false;
            }

            try
            {
                // Designer columns are kept only when some exist and CargarColumnasDelSP is false.
                // They are matched by position: table column i feeds grid column i. If the table
                // has more columns than the grid, the indexer throws and the catch below rebinds
                // the table with no formats.
                if (this.Columns.Count > 0 && !this.cargarColumnasDelSP)
                {
                    this.AutoGenerateColumns = false;
                    this.DataSource = t;
                    for (int i = 0; i < t.Columns.Count; i++)
                    {
                        this.Columns[i].DataPropertyName = t.Columns[i].ColumnName;
                    }
                }
                else
                {
                    // Otherwise the existing columns are removed before the table is bound.
                    this.Columns.Clear();
                    this.DataSource = t;
                }
                #region FORMATOS COLUMNAS
                // The table column name is trimmed and uppercased but NombreColumna is only
                // uppercased, and the grid column is then looked up by NombreColumna as written.
                // Every row value of a matching column is replaced by its formatted text in the
                // DataTable itself.
                foreach (FormatosColumnasZGrid col in this.ListaFormatosColumnas)
                {
                    for (int i = 0; i < t.Columns.Count; i++)
                    {
                        if (t.Columns[i].ColumnName.Trim().ToUpper().Equals(col.NombreColumna.ToUpper()))
                        {
                            this.Columns[col.NombreColumna].DefaultCellStyle.Format = col.Formato;

                            //Recorriendo las datos de la columna
                            foreach (DataRow fila in t.Rows)
                            {
                                string str = String.Empty;
                                switch (col.TipoDato)
                                {
                                    case TipoDatoColumna.Fecha:
                                        // Example: Formato "dd/MM/yyyy" builds the pattern
                                        // "{0:dd/MM/yyyy}", which is applied to the value
                                        // converted to DateTime.
                                        str = String.Format("{0:" + col.Formato + "}", Convert.ToDateTime(fila[i]));
                                        break;
                                    case TipoDatoColumna.Numerico:
                                        str = String.Format("{0:" + col.Formato + "}", Convert.ToDecimal(fila[i]));
                                        break;
                                    case TipoDatoColumna.Texto:
                                        str = String.Format("{0:" + col.Formato + "}", fila[i].ToString());
                                        break;
                                    default:
                                        str = String.Format("{0:" + col.Formato + "}", fila[i].ToString());
                                        break;
                                }
                                
                                // The formatted string is written back into the DataTable column,
                                // so that column must accept it; a conversion failure leaves the
                                // loops and ends in the catch.
                                fila[i] = str;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                // On any failure the table is bound again as it is, and rows already reformatted
                // keep their new text.
                this.DataSource = t;
            }
        }

        public object getValor()
        {
            // Same XML that getParametro puts in the parameter value, or null on error.
            return GridToXML();
        }

        /// <summary>
        /// Iterating from the last row keeps the indices of rows not yet visited stable as rows are
        /// removed. The new-row placeholder is skipped, and any exception is swallowed.
        /// </summary>
        public void reset()
        {
            try
            {
                this.DataSource = null;
                //Me recorro el grid en caso de que me quede alguna fila 
                //porque a veces despues de resetear aun queda alguna fila.
                for (int i = this.Rows.Count - 1; i >= 0; i--)
                {
                    //Elimino la fila.
                    if (!this.Rows[i].IsNewRow)
                    {
                        this.Rows.RemoveAt(i);
                    }
                }
            }
            catch {}
        }
 
        public void resetAll()
        {
            // Identical to reset.
            this.reset();
        }

        public Boolean validar()
        {
            // Always reports valid.
            return true;
        }

        /// <summary>
        /// Parses Text according to tipoDatoSQL. On failure it adds Name once to
        /// formulario.erroresSQL and turns the text red; on success it removes Name from that list.
        /// In both cases it then asks the form to report errors for nombreCampo.
        /// </summary>
        public Boolean validarTipoDatoSQL()
        {
            this.formulario = Aplicacion.BuscarContenedorPrincipal(this);
            Boolean valorValido = true;

            #region Validacion Tipo De Datos SQL
            // Matches on the enum's name; a type with no case leaves valorValido true.
            switch (this.tipoDatoSQL.ToString())
            {
                case "Numeric":
                    decimal numero;
                    valorValido = Decimal.TryParse(this.Text, out numero);
                    break;
                case "DateTime":
                    DateTime fecha;
                    valorValido = DateTime.TryParse(this.Text, out fecha);
                    break;
                case "Image":
                    byte imagen;
                    valorValido = byte.TryParse(this.Text, out imagen);
                    break;
                case "Money":
                    decimal monedaDecimal;
                    valorValido = Decimal.TryParse(this.Text, out monedaDecimal);
                    break;
                case "Bit":
                    Boolean bit;
                    valorValido = Boolean.TryParse(this.Text, out bit);
                    break;
                case "Varchar":
                    break;
                default:
                    break;
            }
            #endregion

            if (!valorValido)
            {
                if (!this.formulario.erroresSQL.Contains(this.Name))
                {
                    this.formulario.erroresSQL.Add(this.Name);
                }
                this.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.formulario.erroresSQL.Remove(this.Name);
            }

            this.formulario.getErroresSQL(this.nombreCampo);
            return valorValido;
        }

        /// <summary>
        /// Builds one row element with a child element per grid column, in column order. Example: a
        /// single column Codigo holding 5 gives "&lt;row&gt;
        /// &lt;Codigo&gt;5&lt;/Codigo&gt;&lt;/row&gt;".
        /// </summary>
        protected string AddNodeToXml(int indexRow)
        {
            string xmlFila = "<row> ";
            String nombreColumna = String.Empty;
            foreach (DataGridViewColumn column in this.Columns)
            {
                nombreColumna = (this.enviarNombreColumnaXml) ? column.Name : column.HeaderText;
                // A leading "*" is removed, so "*Total" becomes the element Total; an empty name
                // makes Substring throw.
                if (nombreColumna.Substring(0, 1) == "*")
                {
                    nombreColumna = nombreColumna.Substring(1, nombreColumna.Length - 1);
                }
                xmlFila = xmlFila + "<" + nombreColumna + ">";
                // The cell is looked up by the element name. In HeaderText mode the header,
                // without its star, must therefore also be a column Name, or the indexer throws
                // and GridToXML reports the error.
                if (Rows[indexRow].Cells[nombreColumna].Value != null)
                {
                    String valorCelda = Rows[indexRow].Cells[nombreColumna].Value.ToString();
                    // The formatted text is always computed from the raw cell value, so when
                    // several entries match the last one wins.
                    foreach (FormatosColumnasZGrid col in this.ListaFormatosColumnas)
                    {
                        if (nombreColumna.Trim().ToUpper().Equals(col.NombreColumna.ToUpper()))
                        {
                            string str = String.Empty;
                            switch (col.TipoDato)
                            {
                                case TipoDatoColumna.Fecha:
                                    str = String.Format("{0:" + col.Formato + "}", Convert.ToDateTime(Rows[indexRow].Cells[nombreColumna].Value));
                                    break;
                                case TipoDatoColumna.Numerico:
                                    str = String.Format("{0:" + col.Formato + "}", Convert.ToDecimal(Rows[indexRow].Cells[nombreColumna].Value));
                                    break;
                                case TipoDatoColumna.Texto:
                                    str = String.Format("{0:" + col.Formato + "}", Rows[indexRow].Cells[nombreColumna].Value.ToString());
                                    break;
                                default:
                                    str = String.Format("{0:" + col.Formato + "}", Rows[indexRow].Cells[nombreColumna].Value.ToString());
                                    break;
                            }

                            valorCelda = str;
                        }
                    }
                    // Escaping replaces &, <, >, quotes and apostrophes in the value; element
                    // names are written unescaped.
                    xmlFila = xmlFila + System.Security.SecurityElement.Escape(valorCelda);
                }
                else
                {
                    // A null cell becomes a single space between the tags.
                    xmlFila = xmlFila + " ";
                }
                xmlFila = xmlFila + "</" + nombreColumna + ">";
            }
            xmlFila = xmlFila + "</row>";
            return xmlFila;
        }

        /// <summary>
        /// The selection settings are checked first, and any exception thrown is reported below and
        /// turns the result into null.
        /// </summary>
        public String GridToXML()
        {
            try
            {
                this.formulario = Aplicacion.BuscarContenedorPrincipal(this);
                Boolean buscarLinea = false;
                String nodo = "<rows>";

                if (this.enviarLineasSeleccionadas)
                {
                    //Si la propiedad de la columna es vacia. 
                    if (String.IsNullOrEmpty(this.columnaSeleccion))
                    {
                        throw new Exception("Debe declarar la propiedad 'columnaSeleccion'.");
                    }

                    //Si el grid contiene una columna igual a la de la propiedad.
                    if (!this.Columns.Contains(this.columnaSeleccion))
                    {
                        throw new Exception("Debe existir la columna '" + this.columnaSeleccion + "' establecida en la propiedad 'columnaSeleccion'.");
                    }

                    //Si la columna no es de tipo CheckBox entonces me vareo.
                    if (!this.Columns[this.columnaSeleccion].GetType().Equals(typeof(DataGridViewCheckBoxColumn)))
                    {
                        throw new Exception("La columna '" + this.columnaSeleccion + "' debe ser de tipo CheckBox (DataGridViewCheckBoxColumn).");
                    }
                }


                // RowCount includes the new-row placeholder when it is shown, so that row is
                // serialized too, with its empty cells as spaces.
                for (int i = 0; i < this.RowCount; i++)
                {

                    if (this.enviarLineasSeleccionadas)
                    {
                        try
                        {
                            // Convert.ToBoolean returns false for null; values that cannot be
                            // converted are caught and treated as unchecked.
                            buscarLinea = Convert.ToBoolean(this.Rows[i].Cells[this.columnaSeleccion].Value);
                        }
                        catch
                        {
                            buscarLinea = false;
                        }

                        if (buscarLinea)
                        {
                            nodo += this.AddNodeToXml(i);
                        }
                    }
                    else
                    {
                        nodo += this.AddNodeToXml(i);
                    }
                }
                // Wrapper tags are stripped only if they appear in the built string. The result
                // has the form "<rows><row> ...</row>...</rows>".
                nodo = nodo.Replace("<DocumentElement xmlns=\"zGrid\">", "");
                nodo = nodo.Replace("</DocumentElement>", "");
                nodo = nodo.Replace("<NewDataSet>", "");
                nodo = nodo.Replace("</NewDataSet>", "");
                nodo += "</rows>";
                return nodo;
            }
            catch (Exception e)
            {
                // The caller gets null, which getParametro stores as the parameter value.
                this.formulario.creaManejadorErrores(e);
                return null;
            }
        }
        
        public String GridToXML(String prueba)
        {
            try
            {
                DataTable t = (DataTable)this.DataSource;
                
                return string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }
        }

        public void GridToExcel(String NombreArchivo)
        {
            // Delegates entirely to Aplicacion.GridToCSV with a null third argument.
            Aplicacion.GridToCSV(this, NombreArchivo, null);
        }

        /// <summary>
        /// Walks up the Parent chain to the first zFormInicio and shows hijo as its MDI child. If
        /// none is found nothing is shown, and a failed cast of hijo to Form goes to the error
        /// handler.
        /// </summary>
        public void abrirZForm(zForm hijo)
        {
            try
            {
                zFormInicio contenedor = null;
                System.Windows.Forms.Control ctrl;
                for (ctrl = this.Parent; ctrl != null; ctrl = ctrl.Parent)
                {
                    if (ctrl is zFormInicio)
                    {
                        contenedor = (zFormInicio)ctrl;
                        break;
                    }
                }

                if (contenedor != null)
                {
                    System.Windows.Forms.Form hijoMDI = (System.Windows.Forms.Form)hijo;
                    hijoMDI.MdiParent = (System.Windows.Forms.Form)contenedor;
                    hijoMDI.Show();
                }
            }
            catch (Exception exc)
            {
                Aplicacion.BuscarContenedorPrincipal(this).creaManejadorErrores(exc);
            }
        }

        public void setFoco()
        {
            this.Focus();
        }

        public void addRow(object[] row)
        {
            try
            {
                // A bound DataGridView refuses programmatic row adds, so in that case the row goes
                // into the DataTable and the table is rebound.
                this.Rows.Add(row);
            }
            catch
            {
                DataTable dt = (DataTable)this.DataSource;
                dt.Rows.Add(row);
                this.DataSource = dt;
            }
        }

        /// <summary>
        /// After the first call the same dialog instance is shown each time, and focus returns to
        /// the grid once the modal dialog closes.
        /// </summary>
        private void Llamado_F9()
        {
            if (this.swtBusqueda == 1)
            {
                this.BusquedaTextos = new frmBuscarEnGrillaF9();
            }

            BusquedaTextos.mGrid = this;
            BusquedaTextos.ShowDialog();
            this.Focus();
            this.swtBusqueda = 0;
        }
        #endregion

        private void Llamado_ctrlC()
        {
            // Unlike the F9 dialog, a new copy dialog is created on every press.
            frmCopiarDeGrillaCTRL_C BuscarCopia = new frmCopiarDeGrillaCTRL_C();
            BuscarCopia.mGrid = this;
            BuscarCopia.ShowDialog();
        }
        private void zGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                this.Llamado_F9();
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                // SuppressKeyPress also marks the event handled, so the key goes no further as
                // input.
                e.SuppressKeyPress = true;
                this.Llamado_ctrlC();
            }

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the background and grid line colors, hides row headers and hooks KeyDown.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout batch these changes.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.BackgroundColor = System.Drawing.Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(50, 91, 137);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(50, 91, 137);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.GridColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.KeyDown += new KeyEventHandler(this.zGrid_KeyDown);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
}
}
