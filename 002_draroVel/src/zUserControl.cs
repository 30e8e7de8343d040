using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using draroVel.Clases;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    /// <summary>
    /// A panel that groups fields for a form. Group processing, validation, translation and reset
    /// are handed to ProcesarControles. Messages and error handling go up through Parent.FindForm()
    /// cast to zForm, so the panel must sit inside a zForm when those run. It also carries the same
    /// validation members as zText, so it can take part as a single field.
    /// </summary>
    public class zUserControl : UserControl, IzUserControlForm
    {
        #region Atributos y Propiedades

        private ProcesarControles procesarControles;

        /// <summary>
        /// Exposed both as a field and as a property. Both always refer to the same dictionary,
        /// since the setter writes this field.
        /// </summary>
        public Dictionary<string, string> parametrosAdicionales = new Dictionary<string, string>();

        private ColecccionGrupos colGrupos = new ColecccionGrupos();

        /// <summary>
        /// Created in InitializeComponent. GetListaGrupos reads its ListaGrupos.
        /// </summary>
        protected zGrupos zGruposSQL;

        private IContainer components;

        #region Atributos y Propiedades

        private string _nombreGrupoActivo;
        private grupozForm _grupoActivo;
        private bool traducir = true;
        private string _nombreEstadoActual = "Neutro"; //Propiedadad usada para saber cual estado actual tiene el formulario.
        /// <summary>
        /// Holds the names of child controls whose entry failed its SQL type check. zText adds and
        /// removes its own Name here through IzUserControlForm. Replacing the list through the
        /// setter drops every recorded name.
        /// </summary>
        private List<string> _erroresSQL = new List<string>();
        private bool _validaGrupoExito = true;
        #endregion

        public zUserControl()
        {
            InitializeComponent();
            // This is created after InitializeComponent, so designer code must not reach the
            // delegating methods below.
            procesarControles = new ProcesarControles(this);
        }

        /// <summary>
        /// representa el nombre del grupo que se ejecuto con la ultima llamada al metodo procesar.
        /// </summary>
        [Browsable(false)]
        public string nombreGrupoActivo
        {
            get
            {
                return _nombreGrupoActivo;
            }
            set
            {
                _nombreGrupoActivo = value;
            }
        }

        /// <summary>
        /// Representa el grupoZform que se ejecuto con la ultima llamada al metodo procesar.
        /// </summary>
        [Browsable(false)]
        public grupozForm grupoActivo
        {
            get
            {
                return _grupoActivo;
            }
            set
            {
                _grupoActivo = value;
            }
        }
        /// <summary>
        /// Representa el estado actual del usuarioControl
        /// </summary>
        [Browsable(false)]
        public string nombreEstadoActual
        {
            get
            {
                return _nombreEstadoActual;
            }
            set
            {
                _nombreEstadoActual = value;
            }
        }

        /// <summary>
        /// Representa la colleccion que almacena los nombres de los controles que al ser asiganados posean algun error.
        /// </summary>
        [Browsable(false)]
        public List<string> erroresSQL
        {
            get { return _erroresSQL; }
            set { _erroresSQL = value; }
        }

        /// <summary>
        /// Representa una bandera diciendo si la validacion del grupo activo tuvo exito o no.
        /// </summary>
        [Browsable(false)]
        public bool validaGrupoExito
        {
            get { return _validaGrupoExito; }
            set { _validaGrupoExito = value; }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si un control debe ser traducido.
        /// </summary>
        [Category("ZTraduccion"), Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public virtual bool Traducir
        {
            get { return traducir; }
            set { traducir = value; }
        }

        /// <summary>
        /// Lista de parametros SQL adicionales.
        /// </summary>
        [Category("ZConexion"), Description("Lista de parametros SQL adicionales.")]
        public virtual Dictionary<string, string> ParametrosAdicionales
        {
            get { return parametrosAdicionales; }
            set { parametrosAdicionales = value; }
        }
        #endregion

        #region Guardar Lista de Grupos SQL
        /// <summary>
        /// Obtiene una coleccion con los grupos cargados.
        /// </summary>
        /// <returns>ColleccionGrupos con todos los grupos cargados y sus respectivas validaciones.</returns>
        public ColecccionGrupos GetListaGrupos()
        {
            return zGruposSQL.ListaGrupos;
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Inicia el cambio de idioma en todos los controles que contiene el control actual.
        /// </summary>
        private void aplicarIdioma()
        {
            procesarControles.aplicarIdioma();
        }

        /// <summary>
        /// Realiza el cambio de idioma en todos los controles del formulario que se deben traducir.
        /// </summary>
        public void ejecutarTraduccion()
        {
            procesarControles.ejecutarTraduccion();
        }

        public bool procesar(string nombreGrupo, bool incluirValidacion, string opcion)
        {
            try
            {
                // Any exception is handed to the form's handler and reported as false, so false
                // covers both a failed step and an error. The other delegating methods below let
                // exceptions propagate.
                return procesarControles.procesar(nombreGrupo, incluirValidacion, opcion);
            }
            catch (Exception ex)
            {

                creaManejadorErrores(ex);
                return false;
            }
        }

        public bool cargarPropiedades(string grupo)
        {
            return procesarControles.cargarPropiedades(grupo);
        }

        public bool validacionGeneral(string nombreGrupo)
        {
            return procesarControles.validacionGeneral(nombreGrupo);
        }

        public bool validarControlRequerido(string nombreGrupo)
        {
            return procesarControles.validarControlRequerido(nombreGrupo);
        }

        public bool validarControl()
        {
            return procesarControles.validarControl();
        }

        public bool validarControlDatoSQL(string nombreGrupo)
        {
            return procesarControles.validarControlDatoSQL(nombreGrupo); ;
        }
        public bool enviar(string nombreG)
        {
            return procesarControles.enviar(nombreG);
        }

        public bool descargarPropiedades(string grupo)
        {
            return procesarControles.descargarPropiedades(grupo);
        }

        /// <summary>
        /// Obtiene el grupo que tiene la propiedad nombreGrupo con el mismo valor que el parametro nombreGrupo.
        /// serah el grupo activo, este puede ser accedido con la propiedad grupoActivo.
        /// <param name="nombreGrupo">El nombre que buscara en la propiedad nombreGrupo.</param>
        /// </summary>
        public void getGrupoActivo(string nombreGrupo)
        {
            procesarControles.getGrupoActivo(nombreGrupo);
        }
        /// <summary>
        /// Asigna los estados a cada uno de los controles.
        /// </summary>
        public void establecerEstados()
        {
            procesarControles.establecerEstados();
        }

        public void habilitarAcciones()
        {
            procesarControles.habilitarAcciones();
        }

        public void setFocoF4Principal()
        {
            procesarControles.setFocoF4Principal();
        }

        /// <summary>
        /// Obtiene el objeto de la interface zForm.
        /// <param name="ex">El objeto de manejo de excepciones.</param>
        /// </summary>
        public void creaManejadorErrores(Exception ex)
        {
            ((zForm)Parent.FindForm()).creaManejadorErrores(ex);
        }

        /// <summary>
        /// Obtiene la mensajeria del formulario.
        /// <param name="nomCampo">nombre del campo que posee el error.</param>
        /// </summary>
        public void getErroresSQL(string nomCampo)
        {
            ((zForm)Parent.FindForm()).getErroresSQL(nomCampo);
        }

        /// <summary>
        /// Obtiene la mensajeria del formulario().
        /// <param name="mensaje">Mensaje por mostrar.</param>
        /// <param name="traducir">Bandera si el mensaje debe ser traducido</param>
        /// <param name="tipo">Tipo del mensaje (Info, Warnign, Error)</param>
        /// <param name="textoAdicional">Texto adicional.</param>
        /// </summary>
        public void mostrarMensaje(string mensaje, bool traducir, string tipo, string textoAdicional)
        {
            ((zForm)Parent.FindForm()).mostrarMensaje(mensaje, traducir, tipo, textoAdicional);
        }

        /// <summary>
        /// Reiniciar todos los controles.
        /// </summary>
        public bool resetForm(string nombreGrupo)
        {
            return procesarControles.reset(nombreGrupo);
        }
        #endregion

        #region Funciones a ser sobre escritas
        /// <summary>
        /// Obtiene los parametros de los controles que tengan alguna validacion.
        /// </summary>
        /// <returns>SqlParameter[] con los parametros que tengan alguna validacion.</returns>
        public virtual SqlParameter[] getParametro()
        {
            // The base returns null, so callers must allow for null from panels that do not
            // override it.
            return null;
        }

        /// <summary>
        /// Agrega el valor al control.
        /// <param name="valor">object con el valor.</param>
        /// </summary>
        public virtual void setValor(object valor)
        {
        }

        /// <summary>
        /// Obtiene el valor en el control.
        /// <returns>object con el valor.</returns>
        /// </summary>
        public virtual object getValor()
        {
            return null;
        }

        /// <summary>
        /// Obtiene el valor en el control.
        /// <returns>object con el valor.</returns>
        /// </summary>
        protected virtual object getValor(Control elControl)
        {
            return procesarControles.getValorControl(elControl);
        }
        #endregion

        #region Funciones a ser Sobre escritas Reset

        /// <summary>
        /// Restaura todos los elementos del control.
        /// </summary>
        public virtual void reset()
        {
            // "All" is passed as the group name. resetForm passes the caller's group instead.
            procesarControles.reset("All");
        }

        /// <summary>
        /// Restaura todos los elementos del control.
        /// </summary>
        public virtual void resetAll()
        {
            reset();
        }
        #endregion

        #region Funciones para las validaciones

        /// <summary>
        /// Nombre que se usara en los mensajes de error en las validaciones
        /// </summary>
        internal string nombreCampo = string.Empty;

        /// <summary>
        /// Determina si los datos de la propiedad 'Text' pasan la prueba de la el tipo de dato definido en la propiedad 'tipoDatoSQL'.
        /// </summary>
        /// <returns>'True' si la propidad 'Text' pasa la prueba de tipo de dato.</returns>
        public virtual bool validarTipoDatoSQL()
        {
            // This checks the panel's own Text. Unlike zText, it sets no red color and uses this
            // panel's erroresSQL directly.
            bool tipoDatoExitoso = true;
            decimal miInt = 0;
            // Types not listed here always pass.
            switch (tipoDatoSQL)
            {
                case SqlDbType.Int:
                    tipoDatoExitoso = decimal.TryParse(Text, out miInt);
                    break;
                case SqlDbType.DateTime:
                    DateTime miFecha;
                    tipoDatoExitoso = DateTime.TryParse(Text, out miFecha);
                    break;
                case SqlDbType.Image:
                    byte miByte;
                    tipoDatoExitoso = Byte.TryParse(Text, out miByte);
                    break;
                case SqlDbType.Money:
                    tipoDatoExitoso = decimal.TryParse(Text, out miInt);
                    break;
                case SqlDbType.Bit://Se maneja en Text, ya que con valor cero y uno puede identificar True o False.
                    bool miBoolean;
                    tipoDatoExitoso = Boolean.TryParse(Text, out miBoolean) || Text == "0" || Text == "1";
                    break;
                default:
                    break;
            }

            if (!tipoDatoExitoso)
            {
                // Entries are keyed by Name and kept without duplicates, so two controls with the
                // same Name share one entry.
                if (!erroresSQL.Contains(this.Name))
                {
                    erroresSQL.Add(this.Name);
                }
            }
            else
            {
                erroresSQL.Remove(this.Name);
            }
            // This is also called on success, so the form can refresh its messages after an entry
            // is removed.
            getErroresSQL(nombreCampo);
            return tipoDatoExitoso;
        }

        /// <summary>
        /// Determina si los datos de la propiedad 'Text' pasan la prueba de la expression regular definida en la propiedad 'expregular'.
        /// </summary>
        /// <returns>'True' si la propidad 'Text' no contiene dato alguno o el dato pasa la prueba de la expression regular, 'False' en caso contrario.</returns>
        public virtual bool validar()
        {
            if (validarExpRegular())
                return true;

            getMensajeError();
            return false;
        }

        /// <summary>
        /// Determina si los datos de la propiedad 'Text' pasan la prueba de la expression regular definida en la propiedad 'expregular'.
        /// </summary>
        /// <returns>'True' si la propidad 'Text' no contiene dato alguno o el dato pasa la prueba de la expression regular, 'False' en caso contrario.</returns>
        public virtual bool validarExpRegular()
        {
            Regex miRegEx = null;

            // Empty text always passes, so whether a field is required must be checked elsewhere.
            if (String.IsNullOrEmpty(Text))
            {
                return true;
            }

            // The switch matches the enum member name as text, so each member of tipo must keep
            // these exact names.
            switch (tipovalidacion.ToString())
            {
                case "None":
                    return true;
                case "Alfanumerico":
                    miRegEx = new Regex("^(\\w)*$");
                    break;
                case "Email":
                    miRegEx = new Regex("^(\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)((,)(\\s?)(\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*))*$");
                    break;
                case "Fecha":
                    miRegEx = new Regex(@"(1|2)([0-9][0-9][0-9])/(0[1-9]|[1-2][0-9]|3[0-1])/(0[1-9]|1[0-2])$");
                    break;
                case "Numerico":
                    miRegEx = new Regex("^([0-9])*$");
                    break;
                case "SoloLetras":
                    miRegEx = new Regex("^([A-Za-z])*$");
                    break;
                case "Url":
                    // Here the scheme is required (http, https, ftp or ftps) and matching is
                    // case-sensitive, unlike the Url pattern in zText.
                    miRegEx = new Regex(@"^(ht|f)tp(s?)://[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?(:[0-9]*)*(/?)([a-zA-Z0-9\-.?,'/\+&amp;%$#_]*)?$");
                    break;
                case "CrearExpRegular":
                    if (String.IsNullOrEmpty(expRegular))
                    {
                        return true;
                    }
                    // Matching is case-sensitive here, unlike zText, which adds IgnoreCase. The
                    // pattern is not anchored automatically, so it only has to match part of the
                    // text. An invalid pattern throws ArgumentException.
                    miRegEx = new Regex(expRegular);
                    break;
            }

            if (miRegEx.IsMatch(Text))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Busca el mensaje de error que se debe mostrar.
        /// </summary>
        public virtual void getMensajeError()
        {
            try
            {
                // The color is set before the message is shown, so it stays red even if showing
                // the message throws.
                ForeColor = Color.Red; ;
                if (String.IsNullOrEmpty(mensajeError))
                {
                    mostrarMensaje("ErrorValidacionCampo", true, "error", nombreCampo);
                }
                else
                {
                    mostrarMensaje(mensajeError, false, "error", null);
                }
            }
            catch (Exception ex)
            {
                creaManejadorErrores(ex);
            }
        }

        /// <summary>
        /// Da el foco del control.
        /// </summary>
        public virtual void setFoco()
        {
            Focus();
        }

        /// <summary>
        /// Verifica si el control esta validado o no.
        /// </summary>
        public virtual void getValidacionInmediata()
        {
            // No event in this class is wired to this method, so it runs only when called. The
            // pattern check comes first, and the SQL type check runs only when the pattern passes.
            if (validacionInmediata)
            {
                if (!validarExpRegular())
                {
                    getMensajeError();
                }
                else
                {
                    validarTipoDatoSQL();
                }
            }
        }

        #endregion

        #region Atributos
        private IzUserControlForm formulario;
        private SqlDbType tipoDatoSQL;
        private SqlParameter parametroSQL;
        private bool tieneValidacion;
        /// <summary>
        /// Filled through the designer. The property has no setter and is serialized by content, so
        /// entries are added to this instance.
        /// </summary>
        internal draroVel.Clases.GruposDraroVel.ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        private bool validacionInmediata = true;
        private tipo tipovalidacion;
        private string mensajeError;
        private string expRegular = "";
        #endregion

        #region Propiedades
        /// <summary>
        /// Especifica si el control tiene o no algun tipo de validacion.
        /// </summary>
        [Category("ZPropiedades"), Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get { return tieneValidacion; }
            set { tieneValidacion = value; }
        }

        /// <summary>
        /// Especifica si la validacion debe ser inmediata o al momento de ejecutar alguna accion.
        /// </summary>
        [Category("ZValidacion"), Description("Especifica si la validacion debe ser inmediata o al momento de ejecutar alguna accion.")]
        public bool ValidacionInmediata
        {
            get { return validacionInmediata; }
            set { validacionInmediata = value; }
        }

        /// <summary>
        /// Tipo de Dato esperado en la Base de Datos.
        /// </summary>
        [Category("ZPropiedades"), Description("Tipo de Dato esperado en la Base de Datos.")]
        public SqlDbType TipoDatoSQL
        {
            get
            {
                return tipoDatoSQL;
            }
            set
            {
                tipoDatoSQL = value;
            }
        }

        /// <summary>
        /// Grupos con sus respectivas propiedades asignadas a este componente.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Grupos con sus respectivas propiedades asignadas a este componente."),
        Editor(typeof(EditorColeccionesDraroVel), typeof(UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return colGruposDraroVel; }
        }

        /// <summary>
        /// Especificar el nombre del campo que representa.
        /// Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.
        /// </summary>
        [Category("ZPropiedades"), Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }

        /// <summary>
        /// Especifica el tipo de validacion que desea realizar.
        /// </summary>
        [Category("ZValidacion"), Description("Especifica el tipo de validacion que desea realizar.")]
        public tipo Tipovalidacion
        {
            // Spelled Tipovalidacion here but TipoValidacion on zText, so code that sets one name
            // does not compile against the other class.
            get { return tipovalidacion; }
            set { tipovalidacion = value; }
        }

        /// <summary>
        /// Indica el mensaje que se debe mostrar en caso de error en alguna validacion.
        /// </summary>
        [Category("ZPropiedades"), Description("Indica el mensaje que se debe mostrar en caso de error en alguna validacion.")]
        public string MensajeError
        {
            get { return mensajeError; }
            set { mensajeError = value; }
        }

        /// <summary>
        /// Indica la expresion regular que se usara para realizar la validacion. 
        /// Esta propiedad solo se tendra en cuenta si el 'tipovalidacion' es 'CrearExpRegular'.
        /// </summary>
        [Category("ZValidacion"), Description("Indica la expresion regular que se usara para realizar la validacion. Esta propiedad solo se tendra en cuenta si el 'tipovalidacion' es 'CrearExpRegular'. ")]
        public string ExpRegular
        {
            get { return expRegular; }
            set { expRegular = value; }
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

        /// <summary>
        /// zGruposSQL is created here, before procesarControles exists. Layout scales against the
        /// 6x13 font cell recorded by the designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.zGruposSQL = new zGrupos();
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "zUserControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
