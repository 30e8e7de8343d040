/*
 * Wraps a text box and a search button into one lookup field that fills itself from a modal
 * FrmBusqueda dialog and then asks the containing form to process one or all of its configured
 * groups. The text goes from the dialog into eBusqueda1. It leaves as a SqlParameter through
 * getParametro or as a value through getValor, and returns to the form through consultar, which
 * raises onConsultaRecibida. Field n remembers the text at focus entry and after each query, so
 * leaving the control queries again only when the text changed. When ManejarConsecutivo is on, an
 * empty box shows the placeholder "NUEVO", typing is limited to digits and control characters, and
 * getParametro and getValor yield null for the placeholder. Validation on Validating first applies
 * a regular expression chosen by Tipovalidacion, then a parse check against TipoDatoSQL that
 * records failures in the form's erroresSQL list.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Design;
using Arquitectura.Framework.Data;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    public partial class zBuscador : UserControl
    {
        /// <summary>
        /// Table or search name copied to FrmBusqueda.Buscador each time the dialog opens.
        /// </summary>
        private String mBuscador = null;
        private String sFiltroAdicional = null;
        /// <summary>
        /// When null or empty, queries run over every group in ListaGruposDraroVel; otherwise only
        /// over the group with this name.
        /// </summary>
        private String ejecutarGrupoEspecifico = null;
        /// <summary>
        /// Single instance created in the constructor and reused: getParametro overwrites its name
        /// and value and returns this same object on every non-null result.
        /// </summary>
        private SqlParameter parametroSQL;
        private Boolean tieneValidacion = false;

        /// <summary>
        /// Set true when the button is clicked or F4 is pressed; the next MouseLeave on the button
        /// then shows image m instead of k and clears the flag.
        /// </summary>
        protected bool j;
        /// <summary>
        /// k, l and m hold the buscar_01, buscar_02 and buscar_03 resources loaded by
        /// ConfigurarImagenes; k is shown when enabled, l while the pointer is over the button, m
        /// after a click or F4 and while disabled.
        /// </summary>
        protected Image k;
        protected Image l;
        protected Image m;
        private SqlDbType tipoDatoSQL;
        /// <summary>
        /// Reassigned from Aplicacion.BuscarContenedorPrincipal at the start of each method that
        /// reads it, so it reflects the container at call time, not at construction.
        /// </summary>
        private IzUserControlForm formulario;
        private bool procesarAutomaticamente;
        private bool mantenerTextoalProcesar;
        private bool f4Principal;
        private bool busquedaAutomatica;
        private tipo tipovalidacion;
        private string mensajeError;
        /// <summary>
        /// Created anew by configurarAtributosFrmBusqueda for every search; its varAuxiliar,
        /// valores and listaValoresSeleccionados are read only after ShowDialog returns.
        /// </summary>
        public FrmBusqueda Objform;
        private bool confirmarAlSalir;
        private bool IsMultipleSelection;
        /// <summary>
        /// Turns on consecutive mode: the "NUEVO" placeholder on load and leave, digit-only typing,
        /// and null results from getParametro and getValor for non-numeric text.
        /// </summary>
        private bool manejarConsecutivo;

        /// <summary>
        /// Public flag that gates the button click and F4; habilitaDeshabilita keeps it in step
        /// with ReadOnly, the button image and TabStop.
        /// </summary>
        public bool habilitado = true;
        private string nombreCampo = string.Empty;
        private bool validacionInmediata = true;
        private string expRegular = "";
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        /// <summary>
        /// Text captured on Enter and after each query; zBuscador_Leave compares it
        /// case-insensitively with the current text to decide whether to query again.
        /// </summary>
        protected String n = string.Empty;

        /// <summary>
        /// Cleared at the start of ActivarBusqueda and then replaced by the dialog's own dictionary
        /// reference when a value is chosen, so it shares entries with that FrmBusqueda instance.
        /// </summary>
        public Dictionary<string, string> valores = new Dictionary<string, string>();

        private string spAlterno_EjecutarBusqueda = string.Empty;
        private string spAlterno_CargarParametros = string.Empty;
        private string campoRetorno = string.Empty;

        #region Constructor

        /// <summary>
        /// After the designer layout, places the text box at the left and the button at the right
        /// edge, then ConfigurarImagenes resizes the whole control to the buscar_01 image. Any
        /// width change raises Resize, which sets the text box width to the control width minus the
        /// button width.
        /// </summary>
        public zBuscador()
        {
            this.InitializeComponent();
            this.eBusqueda1.Top = this.Top;
            this.eBusqueda1.Height = this.Height;
            this.eBusqueda1.Left = this.Left;
            this.BtnBuscar.Height = this.Height;
            this.BtnBuscar.Top = this.Top;
            this.BtnBuscar.Left = this.Right - BtnBuscar.Width;
            // Created here, before any call to getParametro, which only fills in its name and
            // value.
            parametroSQL = new SqlParameter();
            this.ConfigurarImagenes();
        }

        #endregion Constructor

        #region Propiedades personalizadas

        [CategoryAttribute("ZPropiedades"), DescriptionAttribute("True si el buscador se manejará como consecutivo de maestro, False en caso contrario.")]
        public bool ManejarConsecutivo
        {
            get { return manejarConsecutivo; }
            set { manejarConsecutivo = value; }
        }

        /// <summary>
        /// Passed unchanged to FrmBusqueda as spAlterno_EjecutarBusqueda each time the dialog
        /// opens; empty by default.
        /// </summary>
        [Category("ZPropiedades"), Description("SP alterno al del Framework que ejecutará la busqueda.")]
        public string SpAlterno_EjecutarBusqueda
        {
            get { return spAlterno_EjecutarBusqueda; }
            set { spAlterno_EjecutarBusqueda = value; }
        }

        [Category("ZPropiedades"), Description("SP alterno al del Framework que cargará los paramétros de la forma de Búsqueda.")]
        public string SpAlterno_CargarParametros
        {
            get { return spAlterno_CargarParametros; }
            set { spAlterno_CargarParametros = value; }
        }

        /// <summary>
        /// Copied to FrmBusqueda.campoRetorno when the dialog opens; empty by default.
        /// </summary>
        [Category("ZPropiedades"), Description("Indica el campo de retorno de la consulta, por defecto envia el primer campo.")]
        public string CampoRetorno
        {
            get { return campoRetorno; }
            set { campoRetorno = value; }
        }

        /// <summary>
        /// Copied to FrmBusqueda.MultipleSelection; ActivarBusquedaLista returns the dialog's
        /// listaValoresSeleccionados for this mode.
        /// </summary>
        [Category("ZPropiedades"), Description("True si el buscador podrá seleccionar más de un registro.")]
        public bool MultipleSelection
        {
            get { return IsMultipleSelection; }
            set { IsMultipleSelection = value; }
        }

        [Category("ZPropiedades"), Description("True si desea que muestre el mensaje de confirmación al cerrar la ventana, False en caso contrario.")]
        public bool ConfirmarAlSalir
        {
            get { return confirmarAlSalir; }
            set { confirmarAlSalir = value; }
        }
        /// <summary>
        /// Esta propiedad, indica si el control tiene o no algun tipo de validacion
        /// </summary>
        [Category("ZPropiedades"), Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get { return tieneValidacion; }
            set { tieneValidacion = value; }
        }

        /// <summary>
        /// True para saber si el campo debe ser validado al momento de ejecutar alguna accion o 
        /// False si debe ser validado inmediatamente que salga del control.
        /// </summary>
        [Category("ZValidacion"), Description("Especifica si la validacion debe ser inmediata o al momento de ejecutar alguna accion.")]
        public bool ValidacionInmediata
        {
            get { return validacionInmediata; }
            set { validacionInmediata = value; }
        }
        /// <summary>
        /// Contiene el tipo de Dato que estara asociado con la Base de Datos.
        /// </summary>
        /// <remarks>
        /// Si este campo no se asignan en el momento del diseño, el comportamiento sera 
        /// pasar el dato que se encuentra en el control tal y como este.
        /// </remarks>
        [Category("ZPropiedades"), Description("Tipo de Dato esperado en la Base de Datos.")]
        public SqlDbType TipoDatoSQL
        {
            get { return tipoDatoSQL; }
            set { tipoDatoSQL = value; }
        }

        /// <summary>
        /// Get-only collection that the designer fills through its editor and serializes by
        /// content; getParametro and consultar walk it in order, and each group's NombreGrupo and
        /// ParametroSP drive the query.
        /// </summary>
        [Category("ZPropiedades"), Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [Editor(typeof(draroVel.Clases.GruposDraroVel.EditorColeccionesDraroVel), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return colGruposDraroVel; }
        }

        /// <summary>
        /// True Si este componente realiza busqueda al momento de perder el foco o False en caso contrario.
        /// </summary>
        [Category("ZPropiedades"), Description("Determina si ejecutará el metodo Procesar() al perder el foco.")]
        public bool ProcesarAutomaticamente
        {
            // Read only in zBuscador_Leave: when true and the text changed since focus entry,
            // leaving the control runs consultar.
            get { return procesarAutomaticamente; }
            set { procesarAutomaticamente = value; }
        }

        /// <summary>
        /// Determina si se mantendrá el texto al ejecutar el metodo reset().
        /// </summary>
        [Category("ZPropiedades"), Description("Determina si se mantendrá el texto cuando se ejecute el metodo Procesar()")]
        public bool MantenerTextoalProcesar
        {
            // Consulted only by reset(); resetAll() clears the text regardless of this flag.
            get { return mantenerTextoalProcesar; }
            set { mantenerTextoalProcesar = value; }
        }

        [Category("ZPropiedades"), Description("Determina si este ZBuscador sera el encargado de modificar los estados de la forma.")]
        public bool F4Principal
        {
            // When true, each consultar call sets the form state to "Actualizar" if the active
            // group's first table has rows, and to "Insertar" if it has none.
            get { return f4Principal; }
            set { f4Principal = value; }
        }

        /// <summary>
        /// Nombre del grupo especifico en el cual se realizara la busqueda
        /// </summary>
        [Category("ZPropiedades"), Description("Nombre del grupo especifico sobre el cual se ejecutara la consulta. Dejar en blanco si se realizara sobre todos los grupos que tenga este control.")]
        public String EjecutarGrupoEspecifico
        {
            get { return ejecutarGrupoEspecifico; }
            set { ejecutarGrupoEspecifico = value; }
        }

        /// <summary>
        /// Nombre de la tabla en el cual se realizara la busqueda
        /// </summary>
        [Category("ZPropiedades"), Description("Nombre de la tabla sobre la que se ejecutara la busqueda.")]
        public String Buscador
        {
            get { return mBuscador; }
            set { mBuscador = value; }
        }

        /// <summary>
        /// Filtro adicional utilizado para la busqueda
        /// </summary>
        [Category("ZPropiedades"), Description("Filtro adicional utilizado para la busqueda.")]
        public String FiltroAdicional
        {
            get { return sFiltroAdicional; }
            set { sFiltroAdicional = value; }
        }

        /// <summary>
        /// Numero maximo de caracteres que estan permitodos en el cuadro de texto del buscador
        /// </summary>
        [Category("ZPropiedades"), Description("Cantidad maxima de caracteres que puede tener el control.")]
        public int MaxLength
        {
            get
            {
                // MaxLength, UseSystemPasswordChar, EnabledCuadroTexto and etext all read and
                // write eBusqueda1 directly and hold no state of their own.
                return eBusqueda1.MaxLength;
            }
            set
            {
                eBusqueda1.MaxLength = value;
            }
        }

        /// <summary>
        /// Muestra los caracteres del cuadro de texto
        /// </summary>
        [Category("ZPropiedades"), Description("Indica si se muestran los caracteres del control.")]
        public bool UseSystemPasswordChar
        {
            get
            {
                return eBusqueda1.UseSystemPasswordChar;
            }
            set
            {
                eBusqueda1.UseSystemPasswordChar = value;
            }
        }

        /// <summary>
        /// Activa o desactiva el cuadro de texto del buscador, para que permita o no modificaciones
        /// </summary>
        [Category("ZPropiedades"), Description("Activa o desactiva el cuadro de texto del buscador.")]
        public bool EnabledCuadroTexto
        {
            get
            {
                return eBusqueda1.Enabled;
            }
            set
            {
                eBusqueda1.Enabled = value;
            }
        }

        [Category("ZPropiedades"), Description("Texto asociado con el control.")]
        public string etext
        {
            get
            {
                return eBusqueda1.Text;
            }
            set
            {
                eBusqueda1.Text = value;
            }
        }

        [Category("ZPropiedades"), Description("True si al cargar la forma de Busqueda esta traera los valores inmediatamente, False si debe esperar a que se especifique un filtro.")]
        public bool BusquedaAutomatica
        {
            // Copied to FrmBusqueda.busquedaAutomatica when the dialog opens.
            get { return busquedaAutomatica; }
            set { busquedaAutomatica = value; }
        }

        [Category("ZPropiedades"), Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            // Used as the field name in the default error message and passed to
            // formulario.getErroresSQL after each SQL type check.
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }
        /// <summary>
        /// Tipo de validacion que se utilizara para validar los datos del cuadro de texto
        /// </summary>
        [Category("ZValidacion"), Description("Especifica el tipo de validacion que desea realizar.")]
        public tipo Tipovalidacion
        {
            get { return tipovalidacion; }
            set { tipovalidacion = value; }
        }

        /// <summary>
        /// Mensaje que se le mostrara al usuario cuando se realice alguna operacion
        /// </summary>
        [CategoryAttribute("ZPropiedades"), DescriptionAttribute("Indica el mensaje que se debe mostrar en caso de error en alguna validacion.")]
        public string MensajeError
        {
            get { return mensajeError; }
            set { mensajeError = value; }
        }

        /// <summary>
        /// Expresion regular que se utilizara en el momento de realizar la validacion
        /// </summary>
        [Category("ZValidacion"), Description("Indica la expresion regular que se usara para realizar la validacion. Esta propiedad solo se tendra en cuenta si el 'tipovalidacion' es 'CrearExpRegular'. ")]
        public string ExpRegular
        {
            // Used by validarExpRegular only when Tipovalidacion is CrearExpRegular; an empty
            // pattern lets any text pass.
            get { return expRegular; }
            set { expRegular = value; }
        }

        #endregion Propiedades personalizadas

        #region Eventos Personalizados

        /// <summary>
        /// Evento que se dispara mediante los eventos click del buscador
        /// </summary>
        [Category("ZEventos"), Description("Ocurre cuando realizan clic en el boton buscar.")]
        public event EventHandler onClic;

        /// <summary>
        /// Raised by alRecibirConsulta once for each processed group.
        /// </summary>
        [Category("ZEventos"), Description("Ocurre cuando retorna la consulta del buscador.")]
        public event EventHandler onConsultaRecibida;

        /// <summary>
        /// Raised after consecutive-mode filtering, with the text box as sender, so handlers can
        /// see whether e.Handled was set.
        /// </summary>
        [Category("ZEventos"), Description("Ocurre cuando se presiona una tecla en el cuadro de texto de búsqueda.")]
        public event KeyPressEventHandler onKeyPressBusqueda;

        /// <summary>
        /// Forwarded from eBusqueda1.TextChanged with this control as sender.
        /// </summary>
        [Category("ZEventos"), Description("Ocurre cuando el valor del cuadro de texto cambia.")]
        public event EventHandler onTextChanged;
        #endregion Eventos Personalizados

        #region Metodos

        /// <summary>
        /// Stores the current text in n, so a later Leave with unchanged text does not query again,
        /// then raises onConsultaRecibida. With no subscribers the event is null and the call
        /// throws. The empty catch absorbs that, and also any exception from a handler.
        /// </summary>
        protected void alRecibirConsulta()
        {
            n = this.Text;
            try
            {
                onConsultaRecibida(this, null);
            }
            catch { }
        }

        #region Parametros

        /// <summary>
        /// Nos retorna un parametro SQL mediante el cual se identifica el texto referente
        /// a la búsqueda y el valor de la variable
        /// </summary>
        /// <returns> SqlParameter </returns>
        public SqlParameter getParametro()
        {

            // Builds the stored procedure parameter for the form's active group. The first group
            // whose NombreGrupo equals formulario.nombreGrupoActivo supplies the name, prefixed
            // with "@", and the text box supplies the value. Example: ParametroSP "IdCliente" with
            // text "15" yields @IdCliente = "15" as a string. Null is returned when no group
            // matches, the group has no ParametroSP, the text is empty, or consecutive mode shows
            // "NUEVO" in any letter case.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl grupoZCtroles in this.ListaGruposDraroVel)
            {
                if (formulario.nombreGrupoActivo.Equals(grupoZCtroles.NombreGrupo))
                {

                    if (grupoZCtroles.ParametroSP == null)
                        return null;

                    // The name is written before the empty-text check, so even a null result
                    // leaves the shared parameter renamed.
                    parametroSQL.ParameterName = "@" + grupoZCtroles.ParametroSP;
                    if (eBusqueda1.Text == "")
                        return null;
                    if (manejarConsecutivo && eBusqueda1.Text.ToUpper().Equals("NUEVO"))
                    {
                        return null;
                    }
                    // The value is the raw text; TipoDatoSQL is not applied here.
                    parametroSQL.Value = eBusqueda1.Text;
                    return parametroSQL;
                }
            }
            return null;
        }

        #endregion

        #region Valores

        public void setValor(Object valor)
        {
            // Calling ToString on a null argument throws NullReferenceException; any other object
            // is shown through its string form.
            eBusqueda1.Text = valor.ToString();
        }

        /// <summary>
        /// Nos retorna el valor del cuadro de texto
        /// </summary>
        /// <returns>Texto contenido en el Cuadro de Texto</returns>
        public Object getValor()
        {
            // In consecutive mode, only text that parses as an int is returned, and it is still
            // returned as a string. "12" gives "12", while "NUEVO", "" or "2147483648" (beyond int
            // range) give null. Outside that mode the raw text is returned, including an empty
            // string.
            if (manejarConsecutivo)
            {
                int result = 0;
                if (int.TryParse(eBusqueda1.Text, out result))
                {
                    return eBusqueda1.Text;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return eBusqueda1.Text;
            }
        }

        /// <summary>
        /// Limpia el cuadro de texto si no se debe mantener el texto al procesar
        /// </summary>
        public void reset()
        {
            // Skips clearing when MantenerTextoalProcesar is true; resetAll below clears
            // unconditionally.
            if (!mantenerTextoalProcesar)
            {
                eBusqueda1.Text = "";
            }
        }

        /// <summary>
        /// Limpia el cuadro de texto
        /// </summary>
        public void resetAll()
        {
            eBusqueda1.Text = "";
        }

        /// <summary>
        /// Overrides Control.Text so that reading or setting the control's text goes straight to
        /// eBusqueda1; every internal use of this.Text therefore means the box content.
        /// </summary>
        public override string Text
        {
            get
            {
                return eBusqueda1.Text;
            }
            set
            {
                eBusqueda1.Text = value;
            }
        }

        #endregion

        #region BúsquedaManual\AutomáticaD

        /// <summary>
        /// Metodo que permite realizar la llamada manual a la ventana de busqueda
        /// </summary>
        /// <returns>string</returns>
        public String ActivarBusqueda()
        {
            // The dialog is modal, so configurarAtributosFrmBusqueda returns only after it closes.
            // When varAuxiliar is null or empty, the text is left as it was and no query runs.
            // Otherwise the returned value becomes the text, and the configured group, or all
            // groups, are processed. The return value is the box text afterwards.
            valores.Clear();

            configurarAtributosFrmBusqueda();
            if(!String.IsNullOrEmpty(Objform.varAuxiliar))
            {
                // Shares the dialog's dictionary instead of copying it, replacing the one cleared
                // above.
                valores = Objform.valores; 
                this.eBusqueda1.Text = Objform.varAuxiliar;
                if (String.IsNullOrEmpty(this.ejecutarGrupoEspecifico))
                {
                    consultar();
                }
                else
                {
                    consultar(this.ejecutarGrupoEspecifico);
                }
            }
            return this.eBusqueda1.Text;
        }

        public List<String> ActivarBusquedaLista()
        {
            // Unlike ActivarBusqueda, this neither clears valores, changes the text nor queries;
            // it only returns the dialog's listaValoresSeleccionados after the modal dialog
            // closes.
            configurarAtributosFrmBusqueda();
            return Objform.listaValoresSeleccionados;
        }
        #endregion

        #region Validacion de Datos

        /// <summary>
        /// Checks that the text parses for TipoDatoSQL and keeps the form's erroresSQL list in
        /// step: this.Name is added once on failure and removed on success.
        /// formulario.getErroresSQL is then called with nombreCampo either way. Types not listed in
        /// the switch pass.
        /// </summary>
        public Boolean validarTipoDatoSQL()
        {
            //traer la referencia de la forma.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            Boolean valido = true;
            decimal intDecimalValue;

            switch (tipoDatoSQL)
            {
                case SqlDbType.Int:
                    // Int accepts any text that decimal.TryParse accepts in the current culture,
                    // so fractional numbers also pass; consecutive mode skips the check, so
                    // "NUEVO" passes.
                    valido = manejarConsecutivo || decimal.TryParse(this.Text, out intDecimalValue);
                    break;

                case SqlDbType.DateTime:
                    DateTime intDateTimeValue;
                    valido = DateTime.TryParse(this.Text, out intDateTimeValue);					
                    break;

                case SqlDbType.Image:
                    byte intByteValue;
                    // Image accepts only text that parses as a byte, that is, a whole number from
                    // 0 to 255.
                    valido = byte.TryParse(this.Text, out intByteValue);
                    break;

                case SqlDbType.Money:
                    valido = decimal.TryParse(this.Text, out intDecimalValue);
                    break;

                case SqlDbType.Bit:
                    Boolean intBoolValue;
                    // Bit accepts "0", "1", or any text Boolean.TryParse accepts, such as "true"
                    // or "False".
                    valido = this.Text == "0" || this.Text == "1" || Boolean.TryParse(this.Text, out intBoolValue);
                    break;
                
            }
            if (!valido)
            {
                // The Contains check keeps Name from being listed twice when validation fails
                // repeatedly.
                if (!formulario.erroresSQL.Contains(this.Name))
                    formulario.erroresSQL.Add(this.Name);
                this.ForeColor = Color.Red;
            }
            else
            {
                formulario.erroresSQL.Remove(this.Name);
            }

            formulario.getErroresSQL(nombreCampo);
            return valido;
        }

        #endregion

        #region Metodos Generales

        /// <summary>
        /// Builds a fresh FrmBusqueda, copies the search settings into it and shows it modally;
        /// callers read its results only after ShowDialog returns. Because a new instance is made
        /// each time, no selection carries over between searches.
        /// </summary>
        private void configurarAtributosFrmBusqueda()
        {
            Objform = new FrmBusqueda();
            Objform.Buscador = this.Buscador;
            Objform.busquedaAutomatica = this.BusquedaAutomatica;
            Objform.filtroAdicional = this.FiltroAdicional;
            Objform.ConfirmarAlSalir = this.ConfirmarAlSalir;
            Objform.spAlterno_CargarParametros = this.spAlterno_CargarParametros;
            Objform.spAlterno_EjecutarBusqueda = this.spAlterno_EjecutarBusqueda;
            Objform.campoRetorno = this.campoRetorno;
            Objform.MultipleSelection = this.MultipleSelection;
            Objform.ShowDialog();
        }

        private void ConfigurarImagenes()
        {
            // The control is sized to the buscar_01 image, replacing the designer size at
            // construction.
            this.BtnBuscar.Image = draroVel.Properties.Resources.buscar_01;
            k = draroVel.Properties.Resources.buscar_01;
            l = draroVel.Properties.Resources.buscar_02;
            m = draroVel.Properties.Resources.buscar_03;

            this.Width = draroVel.Properties.Resources.buscar_01.Width;
            this.Height = draroVel.Properties.Resources.buscar_01.Height;
        }

        /// <summary>
        /// validar que el campo cumpla la validacion con respecto al campo asignado en tipovalidacion
        /// </summary>
        /// <returns>True si el campo cumple con los parametros de la validacion,
        /// si no False</returns>
        public Boolean validar()
        {
            // Shows the error message on failure; unlike getValidacionInmediata, it does not run
            // validarTipoDatoSQL.
            if (this.validarExpRegular())
            {
                return true;
            }
            //lanza mensaje de error
            this.getMensajeError();

            return false;
        }

        public Boolean validarExpRegular()
        {
            Regex rex = null;

            // Empty text passes before the validation type is looked at, so an empty field is
            // never rejected here.
            if (string.IsNullOrEmpty(this.Text))
            {
                return true;
            }

            // Cases match on the enum member name as text, so each label must equal a member name
            // of tipo exactly.
            switch (tipovalidacion.ToString())
            {
                case "None":
                    return true;

                case "Alfanumerico":
                    rex = new Regex("^(\\w)*$");
                    break;

                case "Email":
                    // Email accepts a comma-separated list of addresses, with an optional single
                    // whitespace character after each comma.
                    rex = new Regex("^(\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)((,)(\\s?)(\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*))*$");
                    break;

                case "Fecha":
                    // Fecha expects a four-digit year starting with 1 or 2, then day 01–31, then
                    // month 01–12, separated by slashes; only the end of the text is anchored.
                    rex = new Regex("(1|2)([0-9][0-9][0-9])/(0[1-9]|[1-2][0-9]|3[0-1])/(0[1-9]|1[0-2])$");
                    break;

                case "Numerico":
                    // Numerico and SoloLetras accept only runs of digits or of ASCII letters; a
                    // sign or decimal point fails Numerico.
                    rex = new Regex("^([0-9])*$");
                    break;

                case "SoloLetras":
                    rex = new Regex("^([A-Za-z])*$");
                    break;

                case "Url":
                    rex = new Regex("^(ht|f)tp(s?)://[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])?(:[0-9]*)*(/?)([a-zA-Z0-9-.?,'/\\+&amp;%$#_]*)?$");
                    break;

                case "CrearExpRegular":
                    // An empty custom pattern lets any text pass instead of building an empty
                    // Regex.
                    if (string.IsNullOrEmpty(expRegular))
                    {
                        return true;
                    }
                    // The pattern is compiled on every call; an invalid pattern makes the Regex
                    // constructor throw ArgumentException.
                    rex = new Regex(expRegular);
                    break;
            }
            if (rex.IsMatch(this.Text))
            {
                return true;
            }
            return false;
        }

        public void getMensajeError()
        {
            // Turns the control text red and asks the form to show a message. When MensajeError is
            // empty, it passes the key "ErrorValidacionCampo" with true and nombreCampo; otherwise
            // it passes the custom text with false. Exceptions go to the form's
            // creaManejadorErrores.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            try
            {
                this.ForeColor = Color.Red;
                if (string.IsNullOrEmpty(mensajeError))
                {
                    formulario.mostrarMensaje("ErrorValidacionCampo", true, "error", this.nombreCampo);
                }
                else
                {
                    formulario.mostrarMensaje(mensajeError, false, "error", null);
                }
            }
            catch (Exception e)
            {
                formulario.creaManejadorErrores(e);
            }
        }

        /// <summary>
        /// Ejecuta la consulta con los parametros en el buscador
        /// </summary>
        public void consultar()
        {
            // Processes each configured group in list order through formulario.procesar with false
            // and "S". For the F4 principal, it then sets the form state from whether
            // formulario.grupoActivo's first table has rows. onConsultaRecibida is raised once per
            // group, so with three groups its handlers run three times.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            foreach (GrupoZControl grupoZCtroles in this.ListaGruposDraroVel)
            {
                //procesar el grupo completo
                formulario.procesar(grupoZCtroles.NombreGrupo, false, "S");

                if (f4Principal)
                {
                    try
                    {
                        // A failure while reading the dataset or applying states, such as a
                        // missing table, is swallowed so the remaining groups are still processed.
                        if (formulario.grupoActivo.dataSet.Tables[0].Rows.Count > 0)
                            formulario.nombreEstadoActual = "Actualizar";
                        else
                            formulario.nombreEstadoActual = "Insertar";
                        formulario.establecerEstados();
                    }
                    catch { }
                }

                alRecibirConsulta();
            }
        }

        /// <summary>
        /// Ejecuta la consulta con los parametros en el buscador
        /// </summary>
        public void consultar(String nomGrupo)
        {
            // Same flow for one named group, raising onConsultaRecibida once; this path is taken
            // when EjecutarGrupoEspecifico is set.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            
            //procesar el grupo completo.
            formulario.procesar(nomGrupo, false, "S");

            if (f4Principal)
            {
                try
                {
                    if (formulario.grupoActivo.dataSet.Tables[0].Rows.Count > 0)
                        formulario.nombreEstadoActual = "Actualizar";
                    else
                        formulario.nombreEstadoActual = "Insertar";
                    formulario.establecerEstados();
                }
                catch { }
            }

            alRecibirConsulta();
        }

        /// <summary>
        /// Establece el foco en el control
        /// </summary>
        public void setFoco()
        {
            // Focus goes to the user control itself.
            this.Focus();
        }

        /// <summary>
        /// activacion y desactivacion del control
        /// </summary>
        /// <param name="habilitar">True si se activa el control</param>
        public void habilitaDeshabilita(Boolean habilitar)
        {
            // Disabling also clears the text, while enabling keeps it; the two-argument overload
            // leaves that choice to borrarTexto.
            if (habilitar)
            {
                eBusqueda1.ReadOnly = false;
                eBusqueda1.BackColor = Color.White;
                this.BtnBuscar.Image = k;
                this.habilitado = true;
                this.TabStop = true;
            }
            else
            {
                // Cleared while the box is still editable; Text writes through to eBusqueda1.
                this.Text = String.Empty;
                eBusqueda1.ReadOnly = true;
                eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
                this.BtnBuscar.Image = m;
                this.habilitado = false;
                this.TabStop = false;
            }
        }

        /// <summary>
        /// Same enable and disable steps as the one-argument overload, but the text is cleared only
        /// when borrarTexto is true, in either direction.
        /// </summary>
        public void habilitaDeshabilita(Boolean habilitar, Boolean borrarTexto)
        {
            if (habilitar)
            {
                this.eBusqueda1.ReadOnly = false;
                this.eBusqueda1.BackColor = Color.White;
                this.BtnBuscar.Image = k;
                this.habilitado = true;
                this.TabStop = true;
            }
            else
            {
                this.eBusqueda1.ReadOnly = true;
                this.eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
                this.BtnBuscar.Image = m;
                this.habilitado = false;
                this.TabStop = false;
            }
            // When borrarTexto is false, assigning this.Text to itself leaves the box content as
            // it is.
            this.Text = borrarTexto ? string.Empty : this.Text;
        }

        /// <summary>
        /// Realiza la validacion inmediata de los campos.
        /// </summary>
        public void getValidacionInmediata()
        {
            //realiza la validacion inmediata si la propiedad esta asignada en True
            if (this.validacionInmediata)
            {
                // Runs only when ValidacionInmediata is true. The SQL type check follows only when
                // the regular expression passes, so text failing both shows only the regex message
                // and erroresSQL is not updated.
                if(!this.validarExpRegular())
                {
                    getMensajeError();
                }
                else
                {
                    this.validarTipoDatoSQL();
                }
            }
        }
        #endregion
        #endregion

        private void BtnBuscar_MouseEnter(object sender, EventArgs e)
        {
            // Shows hover image l and re-raises the event as this control's MouseEnter.
            BtnBuscar.Image = l;
            if (MouseEnter != null)
                MouseEnter(this, e);
        }

        private void BtnBuscar_MouseLeave(object sender, EventArgs e)
        {
            // When a click or F4 has set j, leaving shows m once; otherwise the normal image k
            // returns. j is cleared either way.
            if (j)
            {
                BtnBuscar.Image = m;
            }
            else
            {
                BtnBuscar.Image = k;
            }
            j = false;
        }

        private void BtnBuscar_Click(object sender, EventArgs e)
        {
            // Ignored while disabled. onClic runs before the dialog opens, and a missing
            // subscriber or a handler exception is swallowed so the search still goes ahead.
            if (habilitado)
            {
                try
                {
                    onClic(sender, e);
                }
                catch { }
                BtnBuscar.Image = m;
                j = true;
                ActivarBusqueda();
            }
        }

        private void eBuscador_Resize(object sender, EventArgs e)
        {
            // With the designer sizes, 192 minus the 20-pixel button leaves 172 for the text box.
            eBusqueda1.Width = this.Width - BtnBuscar.Width;
        }

        private void zBuscador_Leave(object sender, EventArgs e)
        {
            // Queries only when ProcesarAutomaticamente is set and the text differs from n
            // ignoring case, so "abc" after "ABC" does not query. In every other case the form is
            // set to "Actualizar" and its states are applied. After either branch, an empty box in
            // consecutive mode gets the grey "NUEVO" placeholder again.
            if (procesarAutomaticamente && !n.ToUpper().Equals(this.Text.ToUpper()))
            {
                if (String.IsNullOrEmpty(this.ejecutarGrupoEspecifico))
                {
                    consultar();
                }
                else
                {
                    consultar(this.ejecutarGrupoEspecifico);
                }
            }
            else
            {
                // This local variable shadows the formulario field, so the field keeps its
                // previous value.
                IzUserControlForm formulario = Aplicacion.BuscarContenedorPrincipal(this);
                formulario.nombreEstadoActual = "Actualizar";
                formulario.establecerEstados();
            }

            if (manejarConsecutivo && string.IsNullOrEmpty(this.Text))
            {
                Text = "NUEVO";
                eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
            }
        }

        private void eBusqueda1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal F4 exactly, so combinations such as Shift+F4 do not open the
            // search.
            if (e.KeyData == Keys.F4 && this.habilitado)
            {
                BtnBuscar.Image = m;
                j = true;
                this.ActivarBusqueda();
            }
        }

        private void eBusqueda1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Raised with this control as sender; a null event or a handler exception is
                // swallowed.
                onTextChanged(this, e);
            }
            catch { }
        }

        private void eBusqueda1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is never set, so focus can leave even when the text is invalid.
            this.getValidacionInmediata();
        }

        /// <summary>
        /// These three events hide the inherited Control events of the same names; the handlers
        /// below re-raise mouse activity from the text box, the button and the control itself
        /// through them, with this control as sender.
        /// </summary>
        public event MouseEventHandler MouseMove;

        public event MouseEventHandler MouseDown;

        public event EventHandler MouseEnter;

        /// <summary>
        /// Excede de mouseMove cuando se mueve en el área del objeto.
        /// </summary>
        private void eBusqueda1_MouseMove(object sender, MouseEventArgs e)
        {
            if(MouseMove!=null)
                MouseMove(this, e);
        }

        /// <summary>
        /// Excede de mouseMove cuando se mueve en el área del objeto.
        /// </summary>
        private void BtnBuscar_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMove != null)
                MouseMove(this, e);
        }

        private void eBusqueda1_MouseEnter(object sender, EventArgs e)
        {
            if (MouseEnter != null)
                MouseEnter(this, e);
        }

        /// <summary>
        /// Ocurre cuando presionan el mouse dentro de area del úsuario.
        /// </summary>
        private void eBusqueda1_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }

        /// <summary>
        /// Ocurre cuando presionan el mouse dentro de area del úsuario.
        /// </summary>
        private void BtnBuscar_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }

        /// <summary>
        /// These overrides do not call the base methods, so only the events declared here are
        /// raised for the control's own surface.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (MouseEnter != null)
                MouseEnter(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (MouseMove != null)
                MouseMove(this, e);
        }

        private void zBuscador_Enter(object sender, EventArgs e)
        {
            // n is captured before the placeholder is cleared, so in consecutive mode it becomes
            // "NUEVO". Leaving with an empty box or a typed number then counts as a change in
            // zBuscador_Leave.
            n = this.Text;

            // The placeholder is removed only while enabled, so a disabled consecutive field keeps
            // showing "NUEVO".
            if (manejarConsecutivo && this.Text.ToUpper().Equals("NUEVO") && habilitado)
            {
                this.resetAll();
                eBusqueda1.BackColor = Color.White;
            }

        }

        private void zBuscador_Load(object sender, EventArgs e)
        {
            // Applies the same placeholder as Leave, so an empty consecutive field starts grey
            // with "NUEVO".
            if (manejarConsecutivo && string.IsNullOrEmpty(this.Text))
            {
                Text = "NUEVO";
                eBusqueda1.BackColor = Color.FromArgb(231, 239, 239);
            }
        }

        private void eBusqueda1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Consecutive mode lets through digits and control characters such as Backspace and
            // rejects everything else, so "NUEVO" cannot be typed back in; char.IsDigit also
            // accepts non-ASCII decimal digits.
            if (manejarConsecutivo)
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            try
            {
                // The outer handler receives e after filtering and can still change Handled; a
                // null event is swallowed.
                onKeyPressBusqueda(sender, e);
            }
            catch { }
        }
    }
}
