using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    /// <summary>
    /// Control que extiende las propiedades y comportamientos del Control TreeView. Pertenece
    /// a la suite de Controles DraroVel.
    /// </summary>
    public class zTreeView : TreeView
    {

        #region Atributos

        /// <summary>
        /// Parametro (en caso de que exista) que permitira el envio del valor de este control a la
        /// base de datos.
        /// </summary>
        private SqlParameter parametroSQL;

        /// <summary>
        /// El campo tienen validación si esta en True o no tienen validación en False.
        /// </summary>
        private bool tieneValidacion;

        /// <summary>
        /// Si desea que se traduzca un campo en este control, este atributo debe igualarse a True
        /// en caso contrario en False.
        /// </summary>
        private bool traducir;

        /// <summary>
        /// Colección que almancena todas las propiedades que pueden ser asignadas a este control
        /// desde un contenedor zContainer.
        /// </summary>
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();

        /// <summary>
        /// Variable de manejo de Contenedores.
        /// </summary>
        private IzUserControlForm formulario;

        /// <summary>
        /// Nombre del campo que este control representa.
        /// </summary>
        private string nombreCampo = string.Empty;

        /// <summary>
        /// Define el tipo de dato que el campo ligado a este control tendrá en la base de datos.
        /// </summary>
        private SqlDbType tipoDatoSQL = SqlDbType.VarChar;

        /// <summary>
        /// Variable que indica el número o el nombre de la columna que tendrá el valor visible del
        /// nodo del Árbol.
        /// </summary>
        private string columnaVisual = "1";

        /// <summary>
        /// Variable que indica el número o el nombre de la columna que tendrá el valor de selección
        /// del nodo del Árbol.
        /// </summary>
        private string columnaValor = "1";

        /// <summary>
        /// Variable que indica el número o el nombre de la columna que tendrá los valores de selección
        /// del nodo del Árbol.
        /// </summary>
        private string columnaSeleccion = "1";

        /// <summary>
        /// Variable que indica el número o el nombre de la columna que tendrá el ID del Nodo del Árbol.
        /// </summary>
        private string columnaIDNodos = "1";

        /// <summary>
        /// Variable que indica el número o el nombre de la columna que tendrá los IDs de los Nodos
        /// Padres del Árbol.
        /// </summary>
        private string columnaIDNodosPadres = "1";

        /// <summary>
        /// Variable que indica el número o el nombre de la columna que tendrá el valor del Tooltip
        /// de cada nodo del Árbol.
        /// </summary>
        private string columnaTooltips = "1";

        /// <summary>
        /// Variable que indica el número o el nombre de la columna que indicará si el nodo es o no
        /// el nodo raiz del Árbol.
        /// </summary>
        private string columnaNodoRaiz = "1";

        /// <summary>
        /// Documento que guardará el XML generado a partir del TreeView.
        /// </summary>
        protected XmlDocument xml = new XmlDocument();

        /// <summary>
        /// Guarda el número de Nodos Raices que contiene el XML. Tiene que ser igual a uno.
        /// </summary>
        int existeNodoRaiz;
        #endregion

        #region Constructor(es)

        /// <summary>
        /// One SqlParameter is created here and reused by every getParametro call, so each call
        /// overwrites the name and value that an earlier caller received.
        /// </summary>
        public zTreeView()
        {
            InitializeComponent();
            this.parametroSQL = new SqlParameter();
        } 

        #endregion


        #region  Propiedades

        /// <summary>
        /// Obtiene o establece una colección que almacenara todas las propiedades que pueden ser
        /// asignadas a este control desde un contenedor zContainer.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Grupos con sus respectivas propiedades asignadas a este componente."),
        Editor(typeof(EditorColeccionesDraroVel), typeof(UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            // There is no setter. With DesignerSerializationVisibility.Content the designer fills
            // this existing collection item by item instead of assigning a new one.
            get { return this.colGruposDraroVel; }
        }

        /// <summary>
        /// Obtiene o establece si los campos de este control tienen validación o no.
        /// </summary>
        [Category("ZValidacion"),
        Description("Especifica el tipo de validación que desea realizar.")]
        public bool TieneValidacion
        {
            get { return this.tieneValidacion; }
            set { this.tieneValidacion = value; }
        }

        /// <summary>
        /// Obtiene o establece si se traducirá el componente.
        /// </summary>
        [Category("ZTraduccion"),
        Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return this.traducir; }
            set { this.traducir = value; }
        }

        /// <summary>
        /// Obtiene o establece el nombre del campo que este control representa.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get { return this.nombreCampo; }
            set { this.nombreCampo = value; }
        }

        /// <summary>
        /// Obtiene o establece el número o el nombre de la columna que tendrá el valor visible del
        /// nodo del Árbol. El orden de las columnas es tomado del retorno de la consulta al SP, es decir
        /// para comprobar el número de la columna ordenelas en el orden del SELECT del SP, en donde 1 es
        /// la primera columna enviada.
        /// </summary>
        [Category("ZConexion"),
        Description("Especifica el número o el nombre de la columna que se mostrará en el nodo del Árbol. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaVisual
        {
            get { return this.columnaVisual; }
            set { this.columnaVisual = value; }
        }

        /// <summary>
        /// Obtiene o establece el número o el nombre de la columna que tendrá el valor seleccionado del
        /// nodo del Árbol. El orden de las columnas es tomado del retorno de la consulta al SP, es decir
        /// para comprobar el número de la columna ordenelas en el orden del SELECT del SP, en donde 1 es
        /// la primera columna enviada.
        /// </summary>
        [Category("ZConexion"),
        Description("Especifica el número o el nombre de la columna por la cual se seleccionará el nodo del Árbol. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaValor
        {
            get { return this.columnaValor; }
            set { this.columnaValor = value; }
        }

        /// <summary>
        /// Obtiene o establece el número o el nombre de la columna que tendrá los valores de selección
        /// del nodo del Árbol. El orden de las columnas es tomado del retorno de la consulta al SP, es
        /// decir para comprobar el número de la columna ordenelas en el orden del SELECT del SP, en donde 1
        /// es la primera columna enviada.
        /// </summary>
        [Category("ZConexion"),
        Description("Especifica el número o el nombre de la columna que tiene los valores que determinaran si el nodo del Árbol esta seleccionado o no. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaSeleccion
        {
            get { return this.columnaSeleccion; }
            set { this.columnaSeleccion = value; }
        }

        /// <summary>
        /// Obtiene o establece el número o el nombre de la columna que tendrá el ID del Nodo del Árbol.
        /// El orden de las columnas es tomado del retorno de la consulta al SP, es decir para comprobar el
        /// número de la columna ordenelas en el orden del SELECT del SP, en donde 1 es la primera columna enviada.
        /// </summary>
        [Category("ZConexion"),
        Description("Especifica el número o el nombre de la columna que tiene los valores que determinaran el ID del Nodo. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaIDNodos
        {
            get { return this.columnaIDNodos; }
            set { this.columnaIDNodos = value; }
        }

        /// <summary>
        /// Obtiene o establece el número o el nombre de la columna que tendrá los IDs de los Nodos
        /// Padres del Árbol. El orden de las columnas es tomado del retorno de la consulta al SP, es
        /// decir para comprobar el número de la columna ordenelas en el orden del SELECT del SP, en donde 1
        /// es la primera columna enviada.
        /// </summary>
        [Category("ZConexion"),
        Description("Especifica el número o el nombre de la columna que tiene los valores que determinaran el ID del Nodo Padre. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaIDNodosPadres
        {
            get { return this.columnaIDNodosPadres; }
            set { this.columnaIDNodosPadres = value; }
        }

        /// <summary>
        /// Obtiene o establece el número o el nombre de la columna que tendrá el valor del Tooltip
        /// de cada nodo del Árbol. El orden de las columnas es tomado del retorno de la consulta al SP, es
        /// decir para comprobar el número de la columna ordenelas en el orden del SELECT del SP, en donde 1
        /// es la primera columna enviada.
        /// </summary>
        [Category("ZConexion"),
        Description("Especifica el número o el nombre de la columna que tiene los valores que determinaran el Tooltip de cada nodo. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaTooltips
        {
            get { return this.columnaTooltips; }
            set { this.columnaTooltips = value; }
        }

        /// <summary>
        /// Obtiene o establece el número o el nombre de la columna que tendrá el valor que indicará si
        /// el nodo es o no el nodo raiz del Árbol. El orden de las columnas es tomado del retorno de la
        /// consulta al SP, es decir para comprobar el número de la columna ordenelas en el orden del
        /// SELECT del SP, en donde 1 es la primera columna enviada.
        /// </summary>
        [Category("ZConexion"),
        Description("Especifica el número o el nombre de la columna que indica si el nodo será el nodo Raiz del árbol. El orden de las columnas es sacado del retorno de la consulta al SP, en donde 1 es la primera columna enviada.")]
        public string ColumnaNodoRaiz
        {
            get { return this.columnaNodoRaiz; }
            set { this.columnaNodoRaiz = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Carga el control con el DataTable que viene como parámetro.
        /// </summary>
        public void setValor(object valor)
        {
            try
            {
                // Clearing first and zeroing the counter make each load start from an empty tree.
                // Rows are read in table order, and a row whose parent is not yet in the tree is
                // not added anywhere. So parents must come before their children, and the root
                // before everything.
                resetAll();
                existeNodoRaiz = 0;

                // A value that is not a DataTable throws here and ends in the catch below, with
                // the tree already cleared.
                DataTable dtArbol = (DataTable)valor;

                for (int i = 0; i < dtArbol.Rows.Count; i++)
                {
                    // The column settings are strings, so each row is read by column name, or by
                    // 1-based column number when no column has that name. The ID and parent columns must convert to Int32, and
                    // the selection and root columns to Boolean. A failed conversion on any row
                    // stops the load in the catch and keeps the rows added before it.
                    int idNodo = Convert.ToInt32(obtenerCelda(dtArbol.Rows[i], this.columnaIDNodos));
                    int idPadre = Convert.ToInt32(obtenerCelda(dtArbol.Rows[i], this.columnaIDNodosPadres));
                    string visual = obtenerCelda(dtArbol.Rows[i], this.columnaVisual).ToString();
                    // An empty ColumnaTooltips skips the lookup and gives every node an empty
                    // tooltip. The other columns have no such opt-out.
                    string tooltip =
                        string.IsNullOrEmpty(this.columnaTooltips) ? string.Empty :
                        obtenerCelda(dtArbol.Rows[i], this.columnaTooltips).ToString();
                    bool seleccionado = Convert.ToBoolean(obtenerCelda(dtArbol.Rows[i], this.columnaSeleccion));
                    bool esNodoRaiz = Convert.ToBoolean(obtenerCelda(dtArbol.Rows[i], this.columnaNodoRaiz));

                    // Only rows flagged as root are counted, and the check after the loop needs
                    // exactly one.
                    if (esNodoRaiz)
                    {
                        existeNodoRaiz++;
                    }

                    zNodo nodo = new zNodo(idNodo, idPadre, visual, tooltip, seleccionado, esNodoRaiz);

                    // Roots go to the top level. Every other node is placed under its parent by
                    // searching the tree.
                    agregarNodo(nodo, this.Nodes);

                }

                // Zero roots, two or more roots and an empty table all land here. The message is
                // shown and the whole tree is dropped, so a load that fails this check leaves the
                // tree empty.
                if (!existeNodoRaiz.Equals(1))
                {
                    MessageBox.Show(Aplicacion.obtenerTraduccion("ErrorNodoRaizTreeView"), Aplicacion.obtenerTraduccion("TituloError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    resetAll();
                }

            }
            catch (Exception e)
            {
                // Exceptions are shown to the user and swallowed, so callers get no signal. The
                // tree keeps whatever rows were added before the failure.
                MessageBox.Show(e.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
           
        }

        /// <summary>
        /// Obtiene el valor de la celda por nombre de columna o, si no existe, por número (1 es la primera).
        /// </summary>
        private object obtenerCelda(DataRow fila, string columna)
        {
            int numero;
            if (!fila.Table.Columns.Contains(columna) && int.TryParse(columna, out numero))
            {
                return fila[numero - 1];
            }
            return fila[columna];
        }

        /// <summary>
        /// Obtiene el valor del control en un XML.
        /// </summary>
        public object getValor()
        {
            // Returns the flat form, for example <Nodos><Nodo Id="1" .../><Nodo Id="2" IdPadre="1"
            // .../></Nodos>. An empty tree gives a Nodos element with no children.
            return this.ToXmlNodeToNode().InnerXml;
        }

        /// <summary>
        /// Agrega un Nodo (incluyendo sus Nodos Hijos) al Árbol.
        /// </summary>
        /// <param name="nodo">Nodo que se Agregará.</param>
        /// <param name="nodos">Coleccion de Nodos</param>
        private void agregarNodo(zNodo nodo, TreeNodeCollection nodos)
        {
            try
            {
                // Roots are added to the collection passed in. setValor passes this.Nodes, so
                // roots sit at the top level.
                if (nodo.EsNodoRaiz)
                {
                    nodos.Add(nodo);
                }
                else
                {
                    // Depth-first search for the node whose IdNodo equals the new node's IdPadre.
                    // The cast requires every node in the tree to be a zNodo.
                    foreach (zNodo nodoHijo in nodos)
                    {
                        // Contains keeps the node from being added twice to the same parent, and
                        // the return ends the search at this level once it is placed.
                        if (nodoHijo.IdNodo.Equals(nodo.IdPadre) && !nodoHijo.Nodes.Contains(nodo))
                        {
                            nodoHijo.Nodes.Add(nodo);
                            return;
                        }

                        if (nodoHijo.Nodes.Count > 0)
                        {
                            // The search descends into children only when the current node is not
                            // the parent.
                            agregarNodo(nodo, nodoHijo.Nodes);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown and swallowed here, so setValor goes on with the next row.
                MessageBox.Show(e.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
           
        }

        /// <summary>
        /// Retorna el objeto SqlParameter para el envio a la base de datos.
        /// </summary>
        public SqlParameter getParametro()
        {
            //Se Buscará el Formulario donde se ubica el Control
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            //Se recorre el Grupo
            foreach(GrupoZControl grupo in this.ListaGruposDraroVel)
            {
            	//Se comprueba que el Grupo Seleccionado sea el mismo que tenga el control activo actualmente
                if(formulario.nombreGrupoActivo.Equals(grupo.NombreGrupo))
                {
                    //Se comprueba que exista alguna propiedad asignada en el Grupo que indica el Parámetro del SP
                    if(string.IsNullOrEmpty(grupo.ParametroSP))
                    {
                        //Si el parámetro está vacío se retorna un NULL
                        return null; 
                    }

                    //Se Asigna el nombre de la columna del Parámetro
                    parametroSQL.ParameterName = "@" + grupo.ParametroSP;

                    //Se comprueba si el Árbol posee nodos o en caso contrario tiene que enviar un NULL
                    //(porque en el TreeView pueden existir parámetros que no sean obligatorios
                    if (Nodes.Count == 0) 
                    { 
                        // ParameterName has already been set from the group at this point, so the
                        // shared instance keeps that name even though null is returned.
                        return null; 
                    }
                    

                    //Se Asigna el valor del parámetro
                    parametroSQL.Value = ToXmlNodeToNode().InnerXml;

                    //Se retorna el parámetro lleno
                    return parametroSQL;
                }
            }
            // Reached when no group matches the container's active group name, so the control
            // sends no parameter.
            return null;
        }

        /// <summary>
        /// Obtiene los Nodos del control en un XMLDocument.
        /// </summary>
        /// <returns>Nodos en XML</returns>
        public XmlDocument ToXML()
        {
            // convertToXML writes into the xml field, so a fresh document is needed before each
            // conversion or nodes from earlier calls would remain.
            xml = new XmlDocument();
            // With no container element, top-level nodes are appended to the document itself,
            // which accepts a single root element. This relies on setValor leaving exactly one
            // top-level node. Children nest inside their parent's Nodo element.
            return convertToXML(null, this.Nodes, false);
        }

        /// <summary>
        /// Obtiene los Nodos del Árbol donde el Nodo es el Padre del todos los Hijos del árbol.
        /// </summary>
        /// <returns>Nodos en XML</returns>
        public XmlDocument ToXmlNodeToNode()
        {
            xml = new XmlDocument();
            XmlNode raiz = xml.CreateElement("Nodos");
            xml.AppendChild(raiz);

            // Passing raiz down with setNodoANodo true puts every node, at any depth, directly
            // under Nodos, and the hierarchy survives only in IdPadre. The order is depth-first,
            // so a parent always precedes its children.
            return convertToXML(raiz, this.Nodes, true);
        }

        /// <summary>
        /// Convierte el Árbol a un Documento XML válido.
        /// </summary>
        /// <param name="nodos">Nodos para recorrer.</param>
        /// <returns>Nodos en XML</returns>
        protected XmlDocument convertToXML(XmlNode raiz, TreeNodeCollection nodos, bool setNodoANodo)
        {
            XmlNode nodoXML = null;

            foreach (zNodo nodoTreeview in nodos)
            {
                nodoXML = xml.CreateElement("Nodo");

                nodoXML.Attributes.Append(xml.CreateAttribute("Id"));
                nodoXML.Attributes["Id"].Value = nodoTreeview.IdNodo.ToString();

                nodoXML.Attributes.Append(xml.CreateAttribute("Nombre"));
                // Nombre carries the node's displayed Text.
                nodoXML.Attributes["Nombre"].Value = nodoTreeview.Text;

                nodoXML.Attributes.Append(xml.CreateAttribute("IdPadre"));
                nodoXML.Attributes["IdPadre"].Value = nodoTreeview.IdPadre.ToString();

                nodoXML.Attributes.Append(xml.CreateAttribute("EsNodoRaiz"));
                // Booleans are written as "1" or "0".
                nodoXML.Attributes["EsNodoRaiz"].Value = Convert.ToInt32(nodoTreeview.EsNodoRaiz).ToString();

                nodoXML.Attributes.Append(xml.CreateAttribute("Seleccionado"));
                // Seleccionado reflects the node's current Checked state, including user changes,
                // not the value loaded from the table.
                nodoXML.Attributes["Seleccionado"].Value = Convert.ToInt32(nodoTreeview.Checked).ToString();

                nodoXML.Attributes.Append(xml.CreateAttribute("Tooltip"));
                nodoXML.Attributes["Tooltip"].Value = nodoTreeview.ToolTipText;

                if (raiz == null)
                { 
                    xml.AppendChild(nodoXML);
                }
                else 
                {
                    raiz.AppendChild(nodoXML); 
                }
                

                if (nodoTreeview.Nodes.Count > 0)
                {
                    if (setNodoANodo)
                    {
                        this.convertToXML(raiz, nodoTreeview.Nodes, setNodoANodo);
                    }
                    else
                    {
                        this.convertToXML(nodoXML, nodoTreeview.Nodes, setNodoANodo);
                    }
                }
            }

            return xml;
        }

        /// <summary>
        /// Pone el Árbol en un estado inicial.
        /// </summary>
        public void reset()
        {
            // Every top-level node and all its descendants are unchecked. An empty tree is left
            // as it is.
            foreach (TreeNode nodo in this.Nodes)
            {
                nodo.Checked = false;
                this.CheckAllChildNodes(nodo, false);
            }
        }

        /// <summary>
        /// Limpia la información del Árbol para que sea rellenada con nueva información.
        /// </summary>
        public void resetAll()
        {
            this.Nodes.Clear();
        }

        /// <summary>
        /// Setea a seleccionado o a no seleccionado todos los Nodos de un Árbol.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // Setting Checked from code raises AfterCheck with TreeViewAction.Unknown. The handler
            // ignores that action, so this recursion starts no further cascades.
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Marca el nodo si alguno de sus hijos está seleccionado y en ese caso desmarca el nodo
        /// raíz. En caso contrario lo deja desmarcado.
        /// </summary>
        /// <param name="treeNode">Nodo a revisar.</param>
        private void RevisarNodosHijos(TreeNode treeNode)
        {

            // The node ends checked if at least one direct child is checked. Grandchildren are not
            // consulted.
            bool todosNodosHijosChequeados = false;

            foreach (TreeNode tnChild in treeNode.Nodes)
            {
                if (tnChild.Checked)
                {
                    todosNodosHijosChequeados = true;
                    // Any checked child also unchecks the first top-level node. When treeNode is
                    // that node, the assignment below checks it again.
                    this.Nodes[0].Checked = false;
                    break;
                }
            }

            treeNode.Checked = todosNodosHijosChequeados;
        } 

        #endregion


        #region  Validación y Foco

        /// <summary>
        /// Realizara la validación necesaria de este control solo si el control contiene validación.
        /// </summary>
        public bool validar()
        {
            return true;
        }

        /// <summary>
        /// Realizara la validación del Tipo de Dato necesaria de este control solo si este campo
        /// es enviado SQL.
        /// </summary>
        public bool validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            bool valorCorrecto = true;
            decimal valorNumeric;
            System.DateTime valorDateTime;
            byte valorImage;
            bool valorBit;

            // The switch compares the enum's name as text, so labels must match SqlDbType names
            // exactly in spelling and case. A type with no matching label leaves valorCorrecto
            // true.
            switch (tipoDatoSQL.ToString())
            {
                case "Numeric":
                    valorCorrecto = decimal.TryParse(this.Text, out valorNumeric);
                    break;
                case "DateTime":
                    valorCorrecto = System.DateTime.TryParse(this.Text, out valorDateTime);
                    break;
                case "Image":
                    valorCorrecto = byte.TryParse(this.Text, out valorImage);
                    break;
                case "Money":
                    valorCorrecto = decimal.TryParse(this.Text, out valorNumeric);
                    break;
                case "Bit":
                    valorCorrecto = bool.TryParse(this.Text, out valorBit);
                    break;
                case "Varchar":
                    break;
            }

            if (!valorCorrecto)
            {
                // The Contains check keeps one entry per control across repeated failures.
                if (!formulario.erroresSQL.Contains(this.Name))
                {
                    formulario.erroresSQL.Add(this.Name);
                }
                this.ForeColor = Color.Red;
            }
            else
            {
                formulario.erroresSQL.Remove(this.Name);
            }

            formulario.getErroresSQL(nombreCampo);

            return valorCorrecto;
        }

        /// <summary>
        /// Pone en estado de enfoque al control en el formulario.
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        }

        #endregion

        /// <summary>
        /// Método que gestiona el cambio de estados True y False cuando se chequea un nodo raiz.
        /// </summary>
        private void zTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks and keys pass this check. Programmatic changes arrive as Unknown,
            // which keeps the cascades below from re-entering this handler.
            if (e.Action != TreeViewAction.Unknown)
            {
                // A changed node first pushes its state down to all its descendants, and then a
                // parent is re-evaluated.
                if (e.Node.Nodes.Count > 0)
                {
                    /* Calls the CheckAllChildNodes method, passing in the current 
    		        Checked value of the TreeNode whose checked state changed. */

                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                // The first top-level node is the root under setValor's rule, so its own children
                // decide its state. For any other node, its parent is recomputed from its direct
                // children, and only one level up is updated. For example, checking a leaf under
                // the root checks the root, while checking a grandchild checks its parent and
                // unchecks the root.
                if (e.Node.Equals(this.Nodes[0]))
                {
                    RevisarNodosHijos(e.Node);
                }
                else
                {
                    RevisarNodosHijos(e.Node.Parent);
                }
            }
        }
          
        /// <summary>
        /// Libera los recursos que esten siendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// El cuerpo de este método son las inicializaciones propias del control y se almacenan en este.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ForeColor = System.Drawing.Color.FromArgb(50,91,137);
            this.LineColor = Color.Black;
            this.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.zTreeView_AfterCheck);
            this.ResumeLayout(false);
        }
    }
}
