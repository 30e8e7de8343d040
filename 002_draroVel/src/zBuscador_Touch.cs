/*
 * A search box control made of a text box and a button. Clicking the button or pressing F4 opens a
 * modal FrmBusqueda set up from this control's properties. The value picked there is copied into
 * the text box, and then the main container form is asked to process one named group or every
 * group in ListaGruposDraroVel. When F4Principal is set, the row count of the container's active
 * group decides whether the form goes to "Actualizar" or "Insertar". The container reads the text
 * through getParametro and getValor and checks it with the regex and SqlDbType validators, which
 * record failures in its erroresSQL list. With ManejarConsecutivo on, the box takes only digits
 * and shows "NUEVO" while empty, and the readers treat "NUEVO" as no value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using draroVel.Clases.GruposDraroVel;
using draroVel.Clases.Estados;
using draroVel.Lenguajes;

namespace draroVel
{
    public class zBuscador_Touch : draroVel.zBuscador
    {


        #region Variables

        /// <summary>
        /// Table or search name handed to FrmBusqueda.Buscador each time the dialog opens.
        /// </summary>
        private string mBuscador;
        private string sFiltroAdicional;
        private bool busquedaAutomatica;
        private bool procesarAutomaticamente;
        private bool mantenerTextoalProcesar;
        private bool f4Principal;
        private bool manejarConsecutivo;
        private string ejecutarGrupoEspecifico;
        /// <summary>
        /// One SqlParameter reused by every getParametro call, so a caller keeping the returned
        /// object sees its name and value change on the next call.
        /// </summary>
        private SqlParameter parametroSQL;
        private tipo tipovalidacion;
        private string mensajeError;
        private bool tieneValidacion;
        /// <summary>
        /// Starts true, so the Validating handler runs the regex and type checks unless a designer
        /// turns this off.
        /// </summary>
        private bool validacionInmediata = true;
        private string nombreCampo = String.Empty;
        /// <summary>
        /// Read only when tipovalidacion is CrearExpRegular; empty means any text passes.
        /// </summary>
        private string expRegular = "";
        /// <summary>
        /// Set only by habilitaDeshabilita; the button click and F4 open the dialog only while it
        /// is true.
        /// </summary>
        public bool habilitado = true;
        /// <summary>
        /// The search dialog from the most recent ActivarBusqueda; a new one is created on each
        /// call.
        /// </summary>
        public FrmBusqueda Objform;
        private bool confirmarAlSalir;
        private SqlDbType tipoDatoSQL;
        /// <summary>
        /// Looked up again with Aplicacion.BuscarContenedorPrincipal at the start of each method
        /// that uses it, rather than cached once.
        /// </summary>
        private IzUserControlForm formulario;
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        /// <summary>
        /// Snapshot of the text taken on Enter and after each query. Leave compares against it,
        /// ignoring case, to decide whether the value changed and must be queried again.
        /// </summary>
        protected string texto = string.Empty;

        /// <summary>
        /// Set when the search is opened by click or F4 so the next MouseLeave shows the disabled
        /// image once; MouseLeave then clears it.
        /// </summary>
        protected bool clicked;
        protected Image mImgEnabled;
        protected Image mImgMouseOver;
        protected Image mImgDisabled;

        /// <summary>
        /// Holds the dialog's valores after a selection and is cleared at the start of every
        /// search, so it is empty when nothing was picked.
        /// </summary>
        public Dictionary<string, string> valores = new Dictionary<string, string>();
        
        /// <summary>
        /// Empty leaves the dialog to use its own search procedure.
        /// </summary>
        private string spAlterno_EjecutarBusqueda = string.Empty;

        private System.ComponentModel.IContainer components;
        private zText eBusqueda1;
        private System.Windows.Forms.Button BtnBuscar;
        #endregion

        #region Propiedades

        /// <summary>
        /// Empty leaves the dialog to use its own parameter-loading procedure.
        /// </summary>
        private string spAlterno_CargarParametros = string.Empty;

        #endregion

        #region Constructores

        /// <summary>
        /// Aligns the text box and button with the control's bounds, then configurarBoton resizes
        /// the whole control to the search image. The configurarBoton call must follow
        /// InitializeComponent because it sets BtnBuscar.Image.
        /// </summary>
        public zBuscador_Touch()
        {
            InitializeComponent();
            this.eBusqueda1.Top = this.Top;
            this.eBusqueda1.Height = this.Height;
            this.eBusqueda1.Left = this.Left;
            this.BtnBuscar.Height = this.Height;
            this.BtnBuscar.Top = this.Top;
            this.BtnBuscar.Left = this.Right - this.BtnBuscar.Width;
            this.parametroSQL = new SqlParameter();
            configurarBoton();
        }

        #endregion


        #region Propiedades

        /// <summary>
        /// Turns on the "NUEVO" placeholder, the digits-only key filter, the null results from
        /// getParametro and getValor for non-numeric text, and the Int validation bypass.
        /// </summary>
        [Category("ZPropiedades"),
        Description("True si el buscador se manejará como consecutivo de maestro, False en caso contrario.")]
        public bool ManejarConsecutivo
        {
            get
            {
                return manejarConsecutivo;
            }
            set
            {
                manejarConsecutivo = value;
            }
        }

        [Category("ZPropiedades"),
        Description("SP alterno al del Framework que ejecutará la busqueda.")]
        public string SpAlterno_EjecutarBusqueda
        {
            get
            {
                return spAlterno_EjecutarBusqueda;
            }
            set
            {
                spAlterno_EjecutarBusqueda = value;
            }
        }

        [Category("ZPropiedades"),
        Description("SP alterno al del Framework que cargará los paramétros de la forma de Búsqueda.")]
        public string SpAlterno_CargarParametros
        {
            get
            {
                return spAlterno_CargarParametros;
            }
            set
            {
                spAlterno_CargarParametros = value;
            }
        }
        
        [Category("ZPropiedades"),
        Description("True si desea que muestre el mensaje de confirmación al cerrar la ventana, False en caso contrario.")]
        public bool ConfirmarAlSalir
        {
            get
            {
                return confirmarAlSalir;
            }
            set { confirmarAlSalir = value; }
        }

        [Category("ZPropiedades"),
        Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get { return tieneValidacion; }
            set { tieneValidacion = value; }
        }

        [Category("ZValidacion"),
        Description("Especifica si la validacion debe ser inmediata o al momento de ejecutar alguna accion.")]
        public bool ValidacionInmediata
        {
            get { return validacionInmediata; }
            set { validacionInmediata = value; }
        }

        [Category("ZPropiedades"),
        Description("Tipo de Dato esperado en la Base de Datos.")]
        public SqlDbType TipoDatoSQL
        {
            get { return tipoDatoSQL; }
            set { tipoDatoSQL = value; }
        }

        [Category("ZPropiedades"),
        Description("Grupos con sus respectivas propiedades asignadas a este componente."),
        Editor(typeof(EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return colGruposDraroVel; }
        }
        /// <summary>
        /// When true, leaving the control with changed text runs consultar.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Determina si ejecutará el metodo Procesar() al perder el foco.")]
        public bool ProcesarAutomaticamente
        {
            get { return procesarAutomaticamente; }
            set { procesarAutomaticamente = value; }
        }

        [Category("ZPropiedades"),
        Description("Determina si se mantendrá el texto cuando se ejecute el metodo Procesar()")]
        public bool MantenerTextoalProcesar
        {
            get { return mantenerTextoalProcesar; }
            set { mantenerTextoalProcesar = value; }
        }

        /// <summary>
        /// Only when true does a query switch the container between "Actualizar" and "Insertar".
        /// </summary>
        [Category("ZPropiedades"),
        Description("Determina si este ZBuscador sera el encargado de modificar los estados de la forma.")]
        public bool F4Principal
        {
            get { return f4Principal; }
            set { f4Principal = value; }
        }

        /// <summary>
        /// Empty makes ActivarBusqueda and Leave call consultar() over all groups; otherwise only
        /// this group is processed.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Nombre del grupo especifico sobre el cual se ejecutara la consulta. Dejar en blanco si se realizara sobre todos los grupos que tenga este control.")]
        public string EjecutarGrupoEspecifico
        {
            get { return ejecutarGrupoEspecifico; }
            set { ejecutarGrupoEspecifico = value; }
        }


        [Category("ZPropiedades"),
        Description("Nombre de la tabla sobre la que se ejecutara la busqueda.")]
        public string Buscador
        {
            get { return mBuscador; }
            set { mBuscador = value; }
        }

        [Category("ZPropiedades"),
        Description("Filtro adicional utilizado para la busqueda.")]
        public string FiltroAdicional
        {
            get
            {
                return sFiltroAdicional;
            }
            set
            {
                sFiltroAdicional = value;
            }
        }

        [Category("ZPropiedades"),
        Description("Cantidad maxima de caracteres que puede tener el control.")]
        public int MaxLength
        {
            get { return eBusqueda1.MaxLength; }
            set { eBusqueda1.MaxLength = value; }
        }

        /// <summary>
        /// Same value as Text; both read and write the inner text box.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Texto asociado con el control.")]
        public string etext
        {
            get { return eBusqueda1.Text; }
            set { eBusqueda1.Text = value; }
        }


        [Category("ZPropiedades"),
        Description("True si al cargar la forma de Busqueda esta traera los valores inmediatamente, False si debe esperar a que se especifique un filtro.")]
        public bool BusquedaAutomatica
        {
            get
            {
                return busquedaAutomatica;
            }
            set
            {
                busquedaAutomatica = value;
            }
        }

        [Category("ZPropiedades"),
        Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }

        [Category("ZValidacion"),
        Description("Especifica el tipo de validacion que desea realizar.")]
        public tipo Tipovalidacion
        {
            get { return tipovalidacion; }
            set { tipovalidacion = value; }
        }

        [Category("ZPropiedades"),
        Description("Indica el mensaje que se debe mostrar en caso de error en alguna validacion.")]
        public string MensajeError
        {
            get { return mensajeError; }
            set { mensajeError = value; }
        }

        [Category("ZValidacion"),
        Description("Indica la expresion regular que se usara para realizar la validacion. Esta propiedad solo se tendra en cuenta si el 'tipovalidacion' es 'CrearExpRegular'. ")]
        public string ExpRegular
        {
            get { return expRegular; }
            set { expRegular = value; }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised by alRecibirConsulta after each processed group, with null event args.
        /// </summary>
        [Category("ZEventos"), Description("Ocurre cuando retorna la consulta del buscador.")]
        public event System.EventHandler onConsultaRecibida;

        /// <summary>
        /// These hide the base mouse events. The child handlers and the OnMouse overrides raise
        /// them with this control as sender, whichever child the mouse is over.
        /// </summary>
        public new event MouseEventHandler MouseMove;

        public new event MouseEventHandler MouseDown;

        public new event EventHandler MouseEnter;

        /// <summary>
        /// Raised with the inner text box as sender, after the consecutive filter has set
        /// e.Handled.
        /// </summary>
        [Category("ZEventos"), Description("Ocurre cuando se presiona una tecla en el cuadro de texto de búsqueda.")]
        public event KeyPressEventHandler onKeyPressBusqueda;
        #endregion
        #region Metodos IZControles


        /// <summary>
        /// Refreshes the texto snapshot so that a Leave with the same text does not query again.
        /// Invoking with no subscribers throws NullReferenceException, which the empty catch
        /// swallows, as it does any handler exception.
        /// </summary>
        protected void alRecibirConsulta()
        {
            texto = Text;
            try
            {
                this.onConsultaRecibida.Invoke(this, null);
            }
            catch { }
        }
        /// <summary>
        /// Metodo para obtener el Parametro del Text animado
        /// </summary>
        public SqlParameter getParametro()
        {
            // Finds the group whose name equals the container's active group. It returns null when
            // no group matches, when the group has no ParametroSP, when the text is empty, or when
            // consecutive mode holds "NUEVO" in any case. Example: ParametroSP "Codigo" and text
            // "15" give "@Codigo" with the string value "15".
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (draroVel.Clases.GruposDraroVel.GrupoZControl grupo in this.ListaGruposDraroVel)
            {
                if (formulario.nombreGrupoActivo.Equals(grupo.NombreGrupo))
                {
                    if (grupo.ParametroSP == null)
                        return null;
                    // The name is set before the emptiness checks, so the shared parameter keeps
                    // the new name even when null is returned.
                    parametroSQL.ParameterName = "@" + grupo.ParametroSP;
                    if (this.eBusqueda1.Text == "")
                        return null;
                    if (this.manejarConsecutivo && this.eBusqueda1.Text.ToUpper().Equals("NUEVO"))
                        return null;
                    this.parametroSQL.Value = this.eBusqueda1.Text;
                   
                    return this.parametroSQL;
                }
            }
            return null;
        }

        /// <summary>
        /// Metodo para establecer el valor del Text animado
        /// </summary>
        public void setValor(object valor)
        {
            // valor must not be null, because ToString is called on it directly.
            this.eBusqueda1.Text = valor.ToString();
        }

        /// <summary>
        /// Metodo para obtener el valor del Text animado
        /// </summary>
        public object getValor()
        {
            // In consecutive mode the text is returned only if it parses as an int; "NUEVO", empty
            // or "12.5" give null. The value stays a string, not a number.
            if (manejarConsecutivo)
            {
                int numero = 0;
                if (int.TryParse(this.eBusqueda1.Text, out numero))
                {
                    return this.eBusqueda1.Text;
                }
                return null;
            }

            return this.eBusqueda1.Text;
        }

        /// <summary>
        /// Metodo para resetear el texto animado
        /// </summary>
        public void reset()
        {
            // Unlike resetAll, this keeps the text when MantenerTextoalProcesar is true.
            if (!this.mantenerTextoalProcesar)
            {
                this.eBusqueda1.Text = "";
            }
        }

        public void resetAll()
        {
            this.eBusqueda1.Text = "";
        }

        /// <summary>
        /// Propiedad en la que se reflejara el texto animado
        /// </summary>
        public override string Text
        {
            // The control's own Text is bypassed; the value always lives in eBusqueda1.
            get
            {
                return this.eBusqueda1.Text;
            }
            set
            {
                this.eBusqueda1.Text = value;
            }
        }

        #endregion
        #region Funcionalidad
        /// <summary>
        /// Activa el cuadro de Busqueda
        /// </summary>
        /// <returns></returns>
        public string ActivarBusqueda()
        {
            // Cleared first so a cancelled search leaves no stale values from an earlier
            // selection.
            this.valores.Clear();

            this.Objform = new FrmBusqueda();
            this.Objform.Buscador = this.Buscador;
            this.Objform.busquedaAutomatica = this.BusquedaAutomatica;
            this.Objform.filtroAdicional = this.FiltroAdicional;
            this.Objform.ConfirmarAlSalir = this.confirmarAlSalir;
            this.Objform.spAlterno_CargarParametros = this.spAlterno_CargarParametros;
            this.Objform.spAlterno_EjecutarBusqueda = this.spAlterno_EjecutarBusqueda;
            // Blocks until the dialog closes. A non-empty varAuxiliar means a row was picked;
            // otherwise the text is left as it was.
            this.Objform.ShowDialog();
            
            if (!string.IsNullOrEmpty(this.Objform.varAuxiliar))
            {
                // Takes the dialog's dictionary by reference rather than copying entries.
                valores = Objform.valores;
                this.eBusqueda1.Text = this.Objform.varAuxiliar;
                if (string.IsNullOrEmpty(this.ejecutarGrupoEspecifico))
                    consultar();
                else
                    consultar(this.ejecutarGrupoEspecifico);
            }
            // Returns the new text after a selection, or the unchanged old text after a cancel.
            return this.eBusqueda1.Text;
        }

        /// <summary>
        /// Metodo para validar el tipo de Dato esperado en la Base de Datos de la caja de texto.
        /// </summary>
        /// <returns></returns>
        public bool validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            bool resultado = true;
            decimal valorDecimal;
            switch (tipoDatoSQL)
            {
                case SqlDbType.Int:
                    // Int accepts any decimal, so "12.5" passes, and in consecutive mode any text
                    // passes, including "NUEVO" or empty.
                    resultado = this.manejarConsecutivo || decimal.TryParse(this.Text, out valorDecimal);
                    break;
                case SqlDbType.DateTime:
                    DateTime valorDateTime;
                    resultado = DateTime.TryParse(this.Text, out valorDateTime);
                    break;
                case SqlDbType.Image:
                    Byte valorByte;
                    // Byte.TryParse only accepts 0 to 255, so image columns pass only for such
                    // small numbers.
                    resultado = Byte.TryParse(this.Text, out valorByte);
                    break;
                case SqlDbType.Money:
                    resultado = decimal.TryParse(this.Text, out valorDecimal);
                    break;
                case SqlDbType.Bit:
                    bool valorBool;
                    // Boolean.TryParse needs "True" or "False" in any case; "1" fails.
                    resultado = Boolean.TryParse(this.Text, out valorBool);
                    // Types with no case, such as VarChar, keep resultado true.
                    break;
            }
            if (!resultado)
            {
                // The control's Name is added once, however many times it fails, and removed again
                // on the next pass; the red ForeColor is not reset here on success.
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
            // Called after every check, pass or fail, so the container can refresh its error
            // display.
            formulario.getErroresSQL(nombreCampo);
            return resultado;
        }

        #endregion
        #region Validacion

        private void configurarBoton()
        {
            this.BtnBuscar.Image = Properties.Resources.buscar_01;
            mImgEnabled = Properties.Resources.buscar_01;
            mImgMouseOver = Properties.Resources.buscar_02;
            mImgDisabled = Properties.Resources.buscar_03;
            // Shrinks the whole control to the image size; the Resize handler then recomputes the
            // text box width.
            this.Width = Properties.Resources.buscar_01.Width;
            this.Height = Properties.Resources.buscar_01.Height;
        }

        /// <summary>
        /// Funcion que se encarga de mostrar el mensaje de error en caso de producirse alguno.
        /// </summary>
        /// <returns>booleano</returns>
        public bool validar()
        {
            // Only the regex check is done here; the SqlDbType check runs in
            // getValidacionInmediata.
            if (this.validarExpRegular())
            {
                return true;
            }
            else
            {
                this.getMensajeError();
                return false;
            }
        }

        /// <summary>
        /// Metodo que valida la expresion regular.
        /// </summary>
        /// <returns></returns>
        public bool validarExpRegular()
        {
            Regex patron = null;

            // Empty text passes every validation type, including a custom pattern.
            if (string.IsNullOrEmpty(Text))
            {
                return true;
            }

            // Chooses the pattern by the enum member's name.
            switch (tipovalidacion.ToString())
            {
                case "None":
                    return true;
                case "Alfanumerico":
                    // \w also matches underscores and non-ASCII letters.
                    patron = new Regex(@"^(\w)*$");
                    break;
                case "Email":
                    patron = new Regex(@"^(\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)((,)(\s?)(\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*))*$");
                    break;
                case "Fecha":
                    // Expects a four-digit year starting with 1 or 2, then day 01–31, then month
                    // 01–12, anchored only at the end, so leading text is allowed.
                    patron = new Regex(@"(1|2)([0-9][0-9][0-9])/(0[1-9]|[1-2][0-9]|3[0-1])/(0[1-9]|1[0-2])$");
                    break;
                case "Numerico":
                    patron = new Regex(@"^([0-9])*$");
                    break;
                case "SoloLetras":
                    patron = new Regex(@"^([A-Za-z])*$");
                    break;
                case "Url":
                    patron = new Regex(@"^(ht|f)tp(s?)://[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?(:[0-9]*)*(/?)([a-zA-Z0-9\-.?,'/\+&%$#_]*)?$");
                    break;
                case "CrearExpRegular":
                    if (string.IsNullOrEmpty(this.expRegular))
                    {
                        return true;
                    }
                    else
                    {
                        // The custom pattern is compiled on every call, and an invalid pattern
                        // throws ArgumentException from the Regex constructor.
                        patron = new Regex(this.expRegular);
                    }
                    break;
            }

            if (patron.IsMatch(Text))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo que Muestra el mensaje de error de validacion.
        /// </summary>
        public void getMensajeError()
        {
            // Colours the text red. With no custom message it shows the "ErrorValidacionCampo"
            // entry with the field name; otherwise it shows mensajeError as given. Any exception
            // goes to the container's error handler.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            try
            {
                this.ForeColor = Color.Red;
                if (string.IsNullOrEmpty(this.mensajeError))
                {
                    formulario.mostrarMensaje("ErrorValidacionCampo", true, "error", this.nombreCampo);
                }
                else
                {
                    formulario.mostrarMensaje(this.mensajeError, false, "error", null);
                }
            }
            catch (Exception exe)
            {
                formulario.creaManejadorErrores(exe);
            }
        }

        public void consultar()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            // Runs once per group, so N groups give N calls to procesar and N onConsultaRecibida
            // events.
            foreach (GrupoZControl grupo in this.ListaGruposDraroVel)
            {
                formulario.procesar(grupo.NombreGrupo, false, "S");
                if (this.f4Principal)
                {
                    try
                    {
                        // Reads the container's active group after procesar. At least one row
                        // means the record exists and the form goes to "Actualizar"; zero rows
                        // give "Insertar". Errors such as a missing table are swallowed and leave
                        // the state unchanged.
                        if (formulario.grupoActivo.dataSet.Tables[0].Rows.Count > 0)
                        {
                            formulario.nombreEstadoActual = "Actualizar";
                        }
                        else
                        {
                            formulario.nombreEstadoActual = "Insertar";
                        }
                        formulario.establecerEstados();
                    }
                    catch { }

                }
                alRecibirConsulta();
            }

        }

        /// <summary>
        /// Same as the loop body of consultar() but for one named group, so it raises exactly one
        /// onConsultaRecibida.
        /// </summary>
        public void consultar(string nomGrupo)
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            formulario.procesar(nomGrupo, false, "S");
            if (this.f4Principal)
            {
                try
                {
                    if (formulario.grupoActivo.dataSet.Tables[0].Rows.Count > 0)
                    {
                        formulario.nombreEstadoActual = "Actualizar";
                    }
                    else
                    {
                        formulario.nombreEstadoActual = "Insertar";
                    }
                    formulario.establecerEstados();
                }
                catch { }
            }
            alRecibirConsulta();
        }

        public void setFoco()
        {
            this.Focus();
        }

        public void habilitaDeshabilita(bool habilitar)
        {
            // Enabling keeps the current text. Disabling always clears it, makes the box read-only
            // and grey, and takes it out of the tab order.
            if (habilitar)
            {
                this.eBusqueda1.ReadOnly = false;
                this.eBusqueda1.BackColor = Color.White;
                this.BtnBuscar.Image = mImgEnabled;
                this.habilitado = true;
                this.TabStop = true;
            }
            else
            {
                Text = string.Empty;
                this.eBusqueda1.ReadOnly = true;
                this.eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
                this.BtnBuscar.Image = mImgDisabled;
                this.habilitado = false;
                this.TabStop = false;
            }
        }

        /// <summary>
        /// Like the single-argument overload, except the text is cleared only when borrarTexto is
        /// true, and this also applies when enabling.
        /// </summary>
        public void habilitaDeshabilita(bool habilitar, bool borrarTexto)
        {
            if (habilitar)
            {
                this.eBusqueda1.ReadOnly = false;
                this.eBusqueda1.BackColor = Color.White;
                this.BtnBuscar.Image = mImgEnabled;
                this.habilitado = true;
                this.TabStop = true;
            }
            else
            {
                this.eBusqueda1.ReadOnly = true;
                this.eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
                this.BtnBuscar.Image = mImgDisabled;
                this.habilitado = false;
                this.TabStop = false;
            }
            Text = borrarTexto ? string.Empty : Text;
        }


        /// <summary>
        /// Ejecuta la validacion del control cuando la validacion es inmediata.
        /// </summary>
        public void getValidacionInmediata()
        {
            // The regex runs first, and the SqlDbType check runs only if it passes. Because empty
            // text passes the regex, empty text still reaches the type check.
            if (this.validacionInmediata)
            {
                if (!this.validarExpRegular())
                {
                    this.getMensajeError();
                }
                else
                {
                    validarTipoDatoSQL();
                }
            }
        }

        #endregion

        /*** Metodos para el comportamiento de los botones al hacer mouse over y down, originarios de zBoton ***/

        private void BtnBuscar_MouseEnter(object sender, EventArgs e)
        {

            
            // Shows the hover image, then forwards the event with this control as sender.
            BtnBuscar.Image = mImgMouseOver;
            if (MouseEnter != null)
                this.MouseEnter(this, e);
            


        }

        private void BtnBuscar_MouseLeave(object sender, EventArgs e)
        {
            // Right after a click or F4, leaving shows the disabled image once; after that it goes
            // back to the enabled image.
            if (this.clicked)
                this.BtnBuscar.Image = mImgDisabled;
            else
                this.BtnBuscar.Image = mImgEnabled;

            this.clicked = false;
        }

        private void BtnBuscar_Click(object sender, EventArgs e)
        {
            if (habilitado)
            {
                // Shows the disabled image while the modal dialog is open.
                this.BtnBuscar.Image = mImgDisabled;
                this.clicked = true;
                this.ActivarBusqueda();
            }
        }

        private void eBuscador_Resize(object sender, EventArgs e)
        {
            // Keeps the text box filling the space left of the button.
            eBusqueda1.Width = this.Width - BtnBuscar.Width;
        }

        private void zBuscador_Leave(object sender, EventArgs e)
        {
            // Example: entering with "abc" and leaving with "ABC" counts as unchanged, so no query
            // runs.
            if (procesarAutomaticamente && !texto.ToUpper().Equals(this.Text.ToUpper()))
            {
                if (string.IsNullOrEmpty(this.ejecutarGrupoEspecifico))
                    consultar();
                else
                {
                    consultar(this.ejecutarGrupoEspecifico);
                }
            }
            else
            {
                // Taken when automatic processing is off or the text is unchanged: the container
                // is put back into "Actualizar".
                IzUserControlForm formulario = Aplicacion.BuscarContenedorPrincipal(this);
                formulario.nombreEstadoActual = "Actualizar";
                formulario.establecerEstados();
            } if (manejarConsecutivo && string.IsNullOrEmpty(Text))
            {
                Text = "NUEVO";
                eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
            }
        }

        /// <summary>
        /// Al presionar F4 se eejcuta el control
        /// </summary>
        private void eBusqueda1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData equals F4 only with no modifier keys, so Shift+F4 and similar combinations
            // do not open the search.
            if (e.KeyData == Keys.F4)
            {
                if (this.habilitado)
                {
                    this.BtnBuscar.Image = mImgDisabled;
                    this.clicked = true;
                    this.ActivarBusqueda();
                }
            }
        }
        
        private void eBusqueda1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Never sets e.Cancel, so focus can leave even when validation fails.
            this.getValidacionInmediata();

        }
       
        /// <summary>
        /// This handler and the ones below forward child and own mouse events through the hiding
        /// events so subscribers get one source.
        /// </summary>
        private void eBusqueda1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.MouseMove != null)
                this.MouseMove(this, e);
        }

        private void BtnBuscar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.MouseMove != null)
                this.MouseMove(this, e);
        }

        private void eBusqueda1_MouseEnter(object sender, EventArgs e)
        {
            if (this.MouseEnter != null)
                this.MouseEnter(this, e);
        }

        private void eBusqueda1_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.MouseDown != null)
                this.MouseDown(this, e);
        }

        private void BtnBuscar_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.MouseDown != null)
                this.MouseDown(this, e);
        }

       /// <summary>
       /// base.OnMouseDown is not called, so handlers attached to the base MouseDown event are not
       /// raised; only the hiding event fires.
       /// </summary>
       protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.MouseDown != null)
            {
                this.MouseDown(this, e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.MouseEnter != null)
            {
                this.MouseEnter(this, e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.MouseMove != null)
            {
                this.MouseMove(this, e);
            }
        }

        private void zBuscador_Enter(object sender, EventArgs e)
        {
            // The snapshot is taken before "NUEVO" is cleared. Entering on "NUEVO" and leaving
            // empty counts as a change, so consultar runs when ProcesarAutomaticamente is on, and
            // then "NUEVO" is restored.
            texto = Text;
            if (manejarConsecutivo && this.Text.ToUpper().Equals("NUEVO"))
            {
                // A disabled box keeps showing "NUEVO".
                if (habilitado)
                {
                    this.resetAll();
                    this.eBusqueda1.BackColor = Color.White;
                }
            }

            
        }

        /// <summary>
        /// Limpiamos la informacion cuando este control este vacio y sea consecutivo de maestro
        /// </summary>
        private void zBuscador_Load(object sender, EventArgs e)
        {
            // Shows the grey "NUEVO" placeholder when a consecutive box starts empty.
            if (manejarConsecutivo && (string.IsNullOrEmpty(this.Text)))
            {
                Text = "NUEVO";
                eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
            }

        }

        /// <summary>
        /// Cuando maneja consecutivo solo aceptamos eltexto Nuevo o numeros
        /// </summary>
        private void eBusqueda1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (manejarConsecutivo)
            {
                // Digits and control characters such as Backspace pass; all other keys are
                // blocked, so "NUEVO" can only be set from code.
                if (Char.IsDigit(e.KeyChar))
                    e.Handled = false;
                else
                {
                    if (Char.IsControl(e.KeyChar))
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }

            try
            {
                // Raised even when the key was blocked; handlers can read e.Handled. A missing
                // subscriber's NullReferenceException is swallowed.
                this.onKeyPressBusqueda.Invoke(sender, e);
            }
            catch { }
        }

        #region Diseñador

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The inner zText has its own validation off, so only this control's Validating handler
        /// checks the value.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnBuscar = new System.Windows.Forms.Button();
            this.eBusqueda1 = new zText();
            this.SuspendLayout();
            // 
            // BtnBuscar
            // 
            this.BtnBuscar.BackColor = Color.FromArgb(230, 235, 239);
            this.BtnBuscar.Dock = DockStyle.Right;
            this.BtnBuscar.FlatAppearance.BorderColor = Color.FromArgb(230, 235, 239);
            this.BtnBuscar.FlatAppearance.BorderSize = 0;
            this.BtnBuscar.FlatAppearance.MouseOverBackColor = Color.FromArgb(230, 235, 239);
            this.BtnBuscar.FlatStyle = FlatStyle.Flat;
            this.BtnBuscar.Image = Properties.Resources.buscar_01;
            this.BtnBuscar.Location = new Point(172, 0);
            this.BtnBuscar.Margin = new Padding(2);
            this.BtnBuscar.Name = "BtnBuscar";
            this.BtnBuscar.Size = new Size(20, 24);
            this.BtnBuscar.TabIndex = 1;
            this.BtnBuscar.TabStop = false;
            this.BtnBuscar.UseVisualStyleBackColor = false;
            this.BtnBuscar.Click += new EventHandler(this.BtnBuscar_Click);
            this.BtnBuscar.MouseDown += new MouseEventHandler(this.BtnBuscar_MouseDown);
            this.BtnBuscar.MouseEnter += new EventHandler(this.BtnBuscar_MouseEnter);
            this.BtnBuscar.MouseLeave += new EventHandler(this.BtnBuscar_MouseLeave);
            this.BtnBuscar.MouseMove += new MouseEventHandler(this.BtnBuscar_MouseMove);
            // 
            // eBusqueda1
            // 
            this.eBusqueda1.BackColor = Color.White;
            this.eBusqueda1.Dock = DockStyle.Fill;
            this.eBusqueda1.ExpRegular = draroVel.Lenguajes.en_US.String1;
            this.eBusqueda1.ForeColor = Color.FromArgb(50, 80, 107);
            this.eBusqueda1.Location = new Point(0, 0);
            this.eBusqueda1.Margin = new Padding(0);
            this.eBusqueda1.MensajeError = null;
            this.eBusqueda1.Name = "eBusqueda1";
            this.eBusqueda1.NombreCampo = "";
            this.eBusqueda1.Size = new Size(172, 20);
            this.eBusqueda1.TabIndex = 0;
            this.eBusqueda1.TieneValidacion = false;
            this.eBusqueda1.TipoDatoSQL = SqlDbType.VarChar;
            this.eBusqueda1.TipoValidacion = tipo.None;
            this.eBusqueda1.ValidacionInmediata = false;
            this.eBusqueda1.KeyDown += new KeyEventHandler(this.eBusqueda1_KeyDown);
            this.eBusqueda1.KeyPress += new KeyPressEventHandler(this.eBusqueda1_KeyPress);
            this.eBusqueda1.MouseDown += new MouseEventHandler(this.eBusqueda1_MouseDown);
            this.eBusqueda1.MouseEnter += new EventHandler(this.eBusqueda1_MouseEnter);
            this.eBusqueda1.MouseMove += new MouseEventHandler(this.eBusqueda1_MouseMove);
            this.eBusqueda1.Validating += new CancelEventHandler(this.eBusqueda1_Validating);
            // 
            // zBuscador_Touch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.eBusqueda1);
            this.Controls.Add(this.BtnBuscar);
            this.Name = "zBuscador_Touch";
            this.Size = new Size(192, 24);
            this.Load += new EventHandler(this.zBuscador_Load);
            this.Enter += new EventHandler(this.zBuscador_Enter);
            this.Leave += new EventHandler(this.zBuscador_Leave);
            this.Resize += new EventHandler(this.eBuscador_Resize);
            this.Controls.SetChildIndex(this.BtnBuscar, 0);
            this.Controls.SetChildIndex(this.eBusqueda1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
