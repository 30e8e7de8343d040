using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    /// <summary>
    /// CheckedListBox fed from a DataTable. Each column setting takes either a 1-based position or
    /// a column name. The value given to the stored procedure is either an XML list of every item
    /// or the value column of the selected item.
    /// </summary>
    public class zCheckedList : CheckedListBox
    {
        #region preinstalados
        /// <summary>
        /// One parameter object lives as long as the control. Every getParametro call overwrites
        /// its name and value and returns this same instance.
        /// </summary>
        private SqlParameter parametroSQL;
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        private SqlDbType tipoDatoSQL = SqlDbType.VarChar;
        private bool tieneValidacion;
        private IzUserControlForm formulario;
        /// <summary>
        /// All three column settings default to "1", so display text, value and checked state all
        /// come from the first column until they are changed.
        /// </summary>
        private string columnaVisual = "1";
        private string columnaValor = "1";
        private string columnaChecked = "1";
        private bool traducir = false;
        private string nombreCampo = String.Empty;
        private bool enviarValorItemSeleccionado = false;
        private System.ComponentModel.IContainer components;
        #endregion

        #region constructores

        public zCheckedList()
        {
            InitializeComponent(); parametroSQL = new SqlParameter();
        }

        #endregion

        #region propiedades
        [Category("ZPropiedades")]
        [Description("Especifica si se enviará solo el valor del item seleccionado ó el control completo en formato XML.")]
        public bool EnviarValorItemSeleccionado
        {
            set { enviarValorItemSeleccionado = value; }
            get { return enviarValorItemSeleccionado; }
        }
        [Category("ZPropiedades")]
        [Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            set { tieneValidacion = value; }
            get { return tieneValidacion; }
        }
        /// <summary>
        /// Atributo que a la vez es Propiedad. Contiene los grupos y las propiedades asignadas a este componente
        /// </summary>
        [Category("ZPropiedades"),
        DescriptionAttribute("Grupos con sus respectivas propiedades asignadas a este componente."),
        EditorAttribute(typeof(Clases.GruposDraroVel.EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return colGruposDraroVel; }
        }
        [Category("ZConexion"), DescriptionAttribute("Especifica el número o el nombre de la columna que se mostrará en la lista. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaVisual
        {
            set { columnaVisual = value; }
            get { return columnaVisual; }
        }
        [Category("ZConexion"), DescriptionAttribute("Especifica el número o el nombre de la columna por la cual se seleccionará la lista. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaValor
        {
            set { columnaValor = value; }
            get { return columnaValor; }
        }
        [Category("ZConexion"), DescriptionAttribute("Especifica el número o el nombre de la columna que tiene los valores que determinaran si el item de la lista esta chequeado o no. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaChecked
        {
            set { columnaChecked = value; }
            get { return columnaChecked; }
        }
        [Category("ZTraduccion"), DescriptionAttribute("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            set { traducir = value; }
            get { return traducir; }
        }
        [Category("ZPropiedades"), DescriptionAttribute("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            set { nombreCampo = value; }
            get { return nombreCampo; }
        }
        #endregion

        #region metodos

        #region manejo de control
        /// <summary>
        /// Busca el grupo activo y retorna el parametro del control en caso de que 
        /// el control pertenezca al grupo acivitado.
        /// </summary>
        /// <returns>Retorna null en caso de que no exista el parametro o bien 
        /// si el control es el unico parametro del stored procedure, en caso contrario retorna
        /// el parametro del SP(ver propiedad ListaGruposDraroVel). Si este control es el unico
        /// parametro del stored procedure, entonces se deja inactivo el objeto parametro del
        /// stored procedure de este control.
        /// </returns>
        public SqlParameter getParametro()
        {
            // Only the first group whose name matches the form's active group counts. A match with
            // no ParametroSP or, when the selected item is sent, no selection, or no match at all,
            // returns null, so the control is left out of the call.
            IzUserControlForm formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl item in this.ListaGruposDraroVel)
            {
                if (formulario.nombreGrupoActivo.Equals(item.NombreGrupo))
                {
                    if (item.ParametroSP == null || (this.enviarValorItemSeleccionado && this.SelectedIndex < 0)) { return null; }
                    else
                    {
                        parametroSQL.ParameterName = "@" + item.ParametroSP;
                        // Selected here means the highlighted item, not the checked ones. With
                        // nothing selected, the control is left out as above.
                        parametroSQL.Value = (this.enviarValorItemSeleccionado) ? getValueColValor(this.SelectedIndex) : checkedListToXML();
                        return parametroSQL;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Asigna un valor al control.
        /// </summary>
        /// <param name="valor">Es el valor que se le asignará al control.</param>
        public void setValor(object valor)
        {
            try
            {
                // The value must be a DataTable. Any other type fails the cast before the binding
                // changes, and the error goes to the form's handler below.
                DataTable tabla = (DataTable)valor;
                // The list is bound first so that DisplayMember and ValueMember resolve against
                // these columns.
                this.DataSource = tabla;
                try
                {
                    // A numeric setting is a 1-based position, so "2" picks Columns[1]. Text that
                    // is not a number, or a position outside the table such as "0", throws, and
                    // the setting is then used as a column name.
                    int c = int.Parse(this.columnaVisual);
                    c--;
                    this.DisplayMember = tabla.Columns[c].ToString();
                }
                catch { this.DisplayMember = this.columnaVisual; }
                try
                {
                    int v = int.Parse(this.columnaValor);
                    v--;
                    this.ValueMember = tabla.Columns[v].ToString();
                }
                catch { this.ValueMember = this.columnaValor; }
                try
                {
                    // Item i is checked from row i, which holds only while the list shows rows in
                    // table order. Only the texts "true", "True" and "1" check an item; "TRUE",
                    // "0" and DBNull leave it unchecked.
                    int x = int.Parse(this.columnaChecked);
                    x--;
                    for (int i = 0; i < tabla.Rows.Count; i++)
                    {
                        if (tabla.Rows[i][x].ToString() == "true" || tabla.Rows[i][x].ToString() == "True" || tabla.Rows[i][x].ToString() == "1")
                            this.SetItemChecked(i, true);
                        else
                            this.SetItemChecked(i, false);
                    }
                }
                catch
                {
                    // Reached when the setting is not a usable position. The whole pass reruns,
                    // reading the column by name, and any error here goes to the outer handler.
                    for (int i = 0; i < tabla.Rows.Count; i++)
                    {
                        if (tabla.Rows[i][this.columnaChecked].ToString() == "true" || tabla.Rows[i][this.columnaChecked].ToString() == "True" || tabla.Rows[i][this.columnaChecked].ToString() == "1")
                            this.SetItemChecked(i, true);
                        else
                            this.SetItemChecked(i, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors never reach the caller; the form that contains the control reports them.
                formulario = Aplicacion.BuscarContenedorPrincipal(this);
                formulario.creaManejadorErrores(ex);
            }

        }
        /// <summary>
        /// Retorna el valor asignado al control.
        /// El valor retornado tiene en formato XML y trae los items chequeados y los items sin
        /// chequear
        /// </summary>
        /// <returns>El valor retornado tiene en formato XML y trae los items chequeados y los items sin
        /// chequear.</returns>
        public object getValor()
        {
            return checkedListToXML();
        }
        /// <summary>
        /// Anula todos los items chequeados.
        /// </summary>
        public void reset()
        {
            // Unchecks only; the items and the binding stay.
            for (int i = 0; i < this.Items.Count; i++)
            {
                this.SetItemChecked(i, false);
            }
        }
        /// <summary>
        /// Anula todos los items del CheckedListBox
        /// </summary>
        public void resetAll()
        {
            // Items.Clear throws while a DataSource is set, so a bound list is emptied by dropping
            // the binding instead.
            try { this.Items.Clear(); }
            catch { this.DataSource = null; }
        }
        /// <summary>
        /// Realiza una validacion del todos los items chequeados contenidos en el CheckedListBox. Este metodo
        /// no esta implementado y siempre retornará true.
        /// </summary>
        /// <returns>True siempre</returns>
        public bool validar() { return true; }
        /// <summary>
        /// Valida el valor del CheckedListBox con el tipo de dato SQL que se especifique en el atributo
        /// "tipoDatoSQL"
        /// </summary>
        /// <returns>Verdadero o falso dependiendo del resultado de la validación</returns>
        public bool validarTipoDatoSQL()
        {
            // On failure, the control's Name is added to the form's erroresSQL list and the text
            // turns red. On success, the name is removed. Types not listed in the switch leave the
            // value valid.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            bool esValido = true;
            Decimal dc;
            switch (tipoDatoSQL.ToString())
            {
                case "Numeric"    : esValido = Decimal.TryParse(this.Text, out dc);                     break;
                case "DateTime"   : DateTime dt; esValido = DateTime.TryParse(this.Text, out dt);       break;
                case "Image"      : byte bt; esValido = byte.TryParse(this.Text, out bt);               break;
                case "Money"      : esValido = Decimal.TryParse(this.Text, out dc);                     break;
                case "Bit"        : bool bl; esValido = bool.TryParse(this.Text, out bl);               break;
                case "Varchar": break;
            }
            if (esValido == false)
            {
                // The Contains check keeps the same name from being listed twice.
                if (!formulario.erroresSQL.Contains(this.Name))
                    formulario.erroresSQL.Add(this.Name);
                this.ForeColor = System.Drawing.Color.Red;
            }
            else { formulario.erroresSQL.Remove(this.Name); }
            // Called on both outcomes so the form can refresh its message, naming the field by
            // NombreCampo.
            formulario.getErroresSQL(this.nombreCampo);
            return esValido;
        }
        #endregion
        #region manejo del checkedlistbox
        /// <summary>
        /// Convierte los datos del CheckedListBox en un archivo XML
        /// </summary>
        /// <returns>Un strings con el contenido del XML</returns>
        private string checkedListToXML()
        {
            try
            {
                // One row per item in list order, checked or not. A first item shown as "A",
                // checked, with value 7 gives "<rows><row>
                // <Indice>0</Indice><Checked>1</Checked><Valor>A</Valor><ColumnaValor>7</ColumnaValor></row></rows>".
                // An empty list gives "<rows></rows>".
                string rows = "<rows>";
                for (int j = 0; j < this.Items.Count; j++)
                {
                    string valorItem = this.Items[j].ToString();
                    rows += "<row> ";
                    rows += "<Indice>" + j.ToString() + "</Indice>";
                    rows += "<Checked>";
                    if (this.CheckedItems.Contains(this.Items[j])) { rows += "1"; }
                    else { rows += "0"; }
                    rows += "</Checked>";
                    rows += "<Valor>" + System.Security.SecurityElement.Escape(obtenerValorItem(this.Items[j], j)) + "</Valor>";
                    // Items must be DataRowView. An unbound item fails this cast, the error goes
                    // to the form, and null is returned in place of the XML.
                    rows += "<ColumnaValor>" + System.Security.SecurityElement.Escape(((DataRowView)this.Items[j])[this.ValueMember].ToString()) + "</ColumnaValor>";
                    rows += "</row>";
                }

                rows += "</rows>";

                return rows;
            }
            catch (Exception ex)
            {
                formulario = Aplicacion.BuscarContenedorPrincipal(this);
                formulario.creaManejadorErrores(ex);
                return null;
            }
        }
        /// <summary>
        /// Retorna el valor de la columna visual dependiendo delíndice del datasource asiganado al
        /// CheckedListBox
        /// </summary>
        /// <param name="item">Un item de la lista</param>
        /// <param name="i">El índice con respecto al order dentro del CheckedListBox</param>
        /// <returns>El valor de la columna visual</returns>
        public string obtenerValorItem(object item, int i)
        {
            // A null item gives null.
            if (item == null) { return null; }
            try
            {
                // Reads the underlying table row at position i rather than the view row, so the
                // result matches the item only while the view is unsorted. A non-numeric setting
                // retries by column name, and any failure falls back to the item's own text.
                int c = int.Parse(this.columnaVisual);
                c--;
                try { return ((DataRowView)item).DataView.Table.Rows[i][c].ToString(); }
                catch { return item.ToString(); }
            }
            catch
            {
                try { return ((DataRowView)item).DataView.Table.Rows[i][this.columnaVisual].ToString(); }
                catch { return item.ToString(); }
            }
        }
        /// <summary>
        /// Traduce cada item en el idioma actualmente seleccionado por el usuario
        /// </summary>
        public void ejecutarTraduccion()
        {
            Decimal d;
            for (int i = 0; i < this.Items.Count; i++)
            {
                string value = this.Items[i] as string;
                // Empty and numeric values are not looked up for translation.
                if (!String.IsNullOrEmpty(value) && !decimal.TryParse(value, out d))
                {
                    string texto = Aplicacion.obtenerTraduccion(value);
                    if (!String.IsNullOrEmpty(texto))
                        this.Items[i] = texto;
                }
            }
        }
        /// <summary>
        /// Enfoca el control CheckedListBox.
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        }
        /// <summary>
        /// Chequea todos los items al mismo tiempo
        /// </summary>
        public void checkAll()
        {
            for (int j = 0; j < this.Items.Count; j++)
            {
                this.SetItemChecked(j, true);
            }
        }
        /// <summary>
        /// Deseschequea todos los items al mismo tiempo
        /// </summary>
        public void unCheckAll()
        {
            for (int j = 0; j < this.Items.Count; j++)
            {
                this.SetItemChecked(j, false);
            }
        }
        /// <summary>
        /// Selecciona todos los items al mismo tiempo
        /// </summary>
        public void selectAll()
        {
            for (int j = 0; j < this.Items.Count; j++)
            {
                this.SetSelected(j, true);
            }
        }
        /// <summary>
        /// Deselecciona todos los items al mismo tiempo
        /// </summary>
        public void unSelectAll()
        {
            for (int j = 0; j < this.Items.Count; j++)
            {
                this.SetSelected(j, false);
            }
        }
        /// <summary>
        /// Permite agregar un item al CheckedListBox
        /// </summary>
        /// <param name="item">Valor de la columna visual</param>
        /// <param name="isChecked">Si se desea que el item este chequeado o no</param>
        /// <remarks>Al agregar el item por medio de esta sobrecarga unicamente se agrega valor 
        /// de la columna visual</remarks>
        public void addItem(object item, bool isChecked)
        {
            try
            {
                // Items.Add throws when the list is bound; the catch then appends a row to the
                // bound table.
                this.Items.Add(item, isChecked);
            }
            catch
            {
                DataRowView rowV = (DataRowView)item;
                DataTable tabla = (DataTable)this.DataSource;
                // The bound table is expected to hold three columns in the order checked flag,
                // value, visual. The second and third cells of the given row supply the value and
                // the visual text.
                tabla.Rows.Add(new object[] { isChecked, rowV[1].ToString(), rowV[2].ToString() });
                // Rebinding refreshes the list, after which the new row is the last item, so it is
                // checked at index Count - 1.
                this.DataSource = tabla;
                this.SetItemChecked(this.Items.Count - 1, isChecked);
            }
        }
        /// <summary>
        /// Permite agregar un item al CheckedListBox
        /// </summary>
        /// <param name="colValor">Valor de la columna por la cual se filtra</param>
        /// <param name="colVisual">Valor de la columna que se muestra</param>
        /// <param name="isChecked">Si se desea que el item este chequeado o no</param>
        /// <remarks>Al agregar el item por medio de esta sobrecarga unicamente se agregan dos valores 
        /// al CheckedListBox, el valor de la columna visual y el valor de la columna por la cual se 
        /// filtra.</remarks>
        public void addItem(string colValor, string colVisual, bool isChecked)
        {
            try
            {
                // When unbound, the whole array becomes a single item with the given check state.
                this.Items.Add(new object[] { isChecked, colValor, colVisual }, isChecked);
            }
            catch
            {
                DataTable tabla = (DataTable)this.DataSource;
                tabla.Rows.Add(new object[] { isChecked, colValor, colVisual });
                this.DataSource = tabla;
                this.SetItemChecked(this.Items.Count - 1, isChecked);
            }
        }
        /// <summary>
        /// Remueve un item del CheckedListBox conforma la sobrecarga del otro metodo
        /// </summary>
        /// <param name="item">El item a remover</param>
        public void removeItem(object item)
        {
            try
            {
                this.Items.Remove(item);
            }
            catch
            {
                DataTable tabla = (DataTable)this.DataSource;
                // Select() returns an array of the rows, so rows can be removed while looping.
                // Every row with any cell whose text matches the item's text, ignoring case, is
                // removed, not just the first.
                foreach (DataRow r in tabla.Select())
                {
                    foreach (object c in r.ItemArray)
                    {
                        if (c.ToString().ToUpper().Equals(item.ToString().ToUpper()))
                        {
                            tabla.Rows.Remove(r);
                            // Stops checking the cells of a row that was just removed.
                            break;
                        }
                    }
                }
                this.DataSource = tabla;
            }

        }
        /// <summary>
        /// Remueve un item del CheckedListBoxconforme a la sobrecarga del otro metodo
        /// </summary>
        /// <param name="index">Índice del item en el CheckedListBox </param>
        public void removeItem(int index)
        {
            try
            {
                this.Items.RemoveAt(index);
            }
            catch
            {
                DataTable tabla = (DataTable)this.DataSource;
                // The index addresses table rows, which line up with list items only while the
                // view is unsorted.
                tabla.Rows.RemoveAt(index);
                this.DataSource = tabla;
            }

        }
        /// <summary>
        /// Entrega el valor de la columna que agrega o filtra por ella.
        /// </summary>
        /// <param name="index">Indice del item del listbox que queremos conocer su valor de la
        /// columna que lo filtra</param>
        /// <returns>Caracteres que da el valor del elemento deseado</returns>
        /// <remarks>El valor de los elementos del listbox no es necesariamente visible al usuario
        /// por que sirven para enviar cierta información al servidor</remarks>
        public string getValueColValor(int index)
        {
            // Needs a bound item at a valid index; errors here are not caught.
            return ((DataRowView)this.Items[index])[this.ValueMember].ToString();
        }
        /// <summary>
        /// Entrega el valor de la columna visual
        /// </summary>
        /// <param name="index">Indice del elemento del listbox</param>
        /// <returns>Caracteres que da el valor del elemento deseado</returns>
        /// <remarks>El valor de los elementos del listbox serán los que van a mostrar al usuario</remarks>
        public string getValueColVisual(int index)
        {
            return ((DataRowView)this.Items[index])[this.DisplayMember].ToString();
        }
        /// <summary>
        /// Cambia el valor de la columna por la cual se filtra.
        /// </summary>
        /// <param name="value">Nuevo valor</param>
        /// <param name="index">Indice del elemento del listbox</param>
        /// <remarks>El valor de los elementos del listbox no es necesariamente visible al usuario
        /// por que sirven para enviar cierta información al servidor</remarks>
        public void setValueColValor(string value, int index)
        {
            ((DataRowView)this.Items[index])[this.ValueMember] = value;
        }
        /// <summary>
        /// Cambia el valor de la columna visual
        /// </summary>
        /// <param name="value">Nuevo valor</param>
        /// <param name="index">Indice del elemento del listbox</param>
        /// <remarks>El valor de los elementos del listbox serán los que van a mostrar al usuario</remarks>
        public void setValueColVisual(string value, int index)
        {
            ((DataRowView)this.Items[index])[this.DisplayMember] = value;
        }
        #endregion
        #endregion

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
            this.BackColor = System.Drawing.Color.FromArgb(231, 239, 239);
            this.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.ResumeLayout(false);
        }

    }
}
