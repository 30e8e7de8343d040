using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using draroVel.Clases.GruposDraroVel;
using System.Text.RegularExpressions;

namespace draroVel
{
    /// <summary>
    /// Representa un control de texto arquitecturado para Zeus Framework.
    /// </summary>
    public class zText : TextBox
    {
        #region Atributos

        /// <summary>
        /// A single parameter object is reused. Every getParametro call renames and refills it, so
        /// a caller still holding the result of an earlier call sees it change. A SqlParameter can
        /// also belong to only one SqlParameterCollection at a time.
        /// </summary>
        private SqlParameter parametroSQL;
        private string expRegular = "";
        private string mensajeError;
        private bool validacionInmediata = true;
        private bool tieneValidacion;
        private tipo tipovalidacion;
        private SqlDbType tipoDatoSQL;
        private IzUserControlForm formulario;
        private IContainer components;
        /// <summary>
        /// This is filled through the designer. The property below has no setter and is serialized
        /// by content, so entries are added to this instance rather than replacing it.
        /// </summary>
        internal ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        /// <summary>
        /// zTextNumeric declares its own Formato property. Through a zTextNumeric reference this
        /// name reaches that property, not this field.
        /// </summary>
        public string Formato = string.Empty;

        #endregion

        /// <summary>
        /// Nombre que se usara en los mensajes de error en las validaciones
        /// </summary>
        private string nombreCampo = String.Empty;

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia del control.
        /// </summary>
        public zText()
        {
            InitializeComponent();
            parametroSQL = new SqlParameter();
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Especifica el tipo de validacion que desea realizar.
        /// </summary>
        [Category("ZValidacion"), Description("Especifica el tipo de validacion que desea realizar.")]
        public tipo TipoValidacion
        {
            get { return tipovalidacion; }
            set { tipovalidacion = value; }
        }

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
            get { return tipoDatoSQL; }
            set { tipoDatoSQL = value; }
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
        #endregion

        #region Metodos
        /// <summary>
        /// Obtiene el parametro con el cual se debe invocar un SP.
        /// <returns>SqlParameter con el respectivo parametro SQL.</returns>
        /// </summary>
        public virtual SqlParameter getParametro()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            // Only the first group whose name equals the active group counts. The result is null
            // when no group matches, when that group has no ParametroSP, or when the box is empty,
            // so callers must skip null entries.
            foreach (GrupoZControl elementoGrupo in ListaGruposDraroVel)
            {
                if (formulario.nombreGrupoActivo.Equals(elementoGrupo.NombreGrupo))
                {
                    if (elementoGrupo.ParametroSP == null)
                    {
                        return null;
                    }
                    else
                    {
                        // ParametroSP is stored without the prefix, so "Codigo" becomes "@Codigo".
                        // The name is set before the empty check, so the shared parameter is
                        // renamed even when null is returned.
                        parametroSQL.ParameterName = "@" + elementoGrupo.ParametroSP;

                        // An empty box sends no parameter at all rather than an empty string.
                        if (Text == "")
                        {
                            return null;
                        }
                        else
                        {
                            // The value is the raw string and SqlDbType is not set, so the
                            // provider infers the type from the string.
                            parametroSQL.Value = Text;
                        }

                        return parametroSQL;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Determina si los datos de la propiedad 'Text' pasan la prueba de la expression regular definida en la propiedad 'expregular'.
        /// </summary>
        /// <returns>'True' si la propidad 'Text' no contiene dato alguno o el dato pasa la prueba de la expression regular, 'False' en caso contrario.</returns>
        public bool validar()
        {
            if (validarExpRegular())
            {
                return true;
            }

            getMensajeError();
            return false;
        }

        /// <summary>
        /// Determina si los datos de la propiedad 'Text' pasan la prueba de la expression regular definida en la propiedad 'expregular'.
        /// </summary>
        /// <returns>'True' si la propidad 'Text' no contiene dato alguno o el dato pasa la prueba de la expression regular, 'False' en caso contrario.</returns>
        public bool validarExpRegular()
        {
            Regex miRegEx = null;

            // Empty text always passes, so an empty field raises no error here. Whether a field is
            // required must be checked elsewhere.
            if (String.IsNullOrEmpty(Text))
            {
                return true;
            }

            // The switch matches the enum member name as text, so each member of tipo must keep
            // exactly these names to get its pattern.
            switch (tipovalidacion.ToString())
            {
                case "None":
                case "Default":
                case "Ninguno":
                case "Texto":
                    return true;
                case "Alfanumerico":
                    // \w includes the underscore and non-ASCII letters and digits, so "a_b" and
                    // "ñ1" pass, while spaces and hyphens fail.
                    miRegEx = new Regex("^(\\w)*$");
                    break;
                case "Email":
                    // This accepts one address or several separated by commas, with at most one
                    // whitespace character after each comma.
                    miRegEx = new Regex("^(\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)((,)(\\s?)(\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*))*$");
                    break;
                case "Fecha":
                    // Parts are a four-digit year starting with 1 or 2, then the day, then the
                    // month, separated by slashes.
                    miRegEx = new Regex(@"(1|2)([0-9][0-9][0-9])/(0[1-9]|[1-2][0-9]|3[0-1])/(0[1-9]|1[0-2])$");
                    break;
                case "Numerico":
                    // Only ASCII digits are allowed, so "-3" and "12.5" fail.
                    miRegEx = new Regex("^([0-9])*$");
                    break;
                case "SoloLetras":
                    // Only ASCII letters are allowed, so accented letters, "ñ" and spaces fail.
                    miRegEx = new Regex("^([A-Za-z])*$");
                    break;
                case "Url":
                    // The scheme is optional and matching ignores case.
                    miRegEx = new Regex(@"^(https?:\/\/)?([\da-z\.-]+)\.([a-z\.]{2,6})([\/\w \.-]*)\/?$", RegexOptions.IgnoreCase);
                    break;
                case "CrearExpRegular":  
                    // An unset custom pattern means no check is made.
                    if (String.IsNullOrEmpty(expRegular))
                    {
                        return true;
                    }
                    // The pattern is used as written and built again on each call. Without ^ and $
                    // it only has to match part of the text, so "[0-9]+" accepts "a1". An invalid
                    // pattern makes the Regex constructor throw ArgumentException.
                    miRegEx = new Regex(expRegular, RegexOptions.IgnoreCase);
                    break;
            }

            if (miRegEx.IsMatch(Text))
            {                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determina si los datos de la propiedad 'Text' pasan la prueba de la el tipo de dato definido en la propiedad 'tipoDatoSQL'.
        /// </summary>
        /// <returns>'True' si la propidad 'Text' pasa la prueba de tipo de dato.</returns>
        public bool validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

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
                    // DateTime.TryParse reads the text with the current culture, so the same entry
                    // can pass on one machine and fail on another.
                    tipoDatoExitoso = DateTime.TryParse(Text, out miFecha);
                    break;
                case SqlDbType.Image:
                    byte miByte;
                    tipoDatoExitoso = byte.TryParse(Text, out miByte);
                    break;
                case SqlDbType.Money:
                    tipoDatoExitoso = decimal.TryParse(Text, out miInt);
                    break;
                case SqlDbType.Bit://Se maneja en Text, ya que con valor cero y uno puede identificar True o False.
                    bool miBoolean;
                    tipoDatoExitoso = Text == "0" || Text == "1" || bool.TryParse(Text, out miBoolean);
                    break;
                default:
                    break;
            }

            if (!tipoDatoExitoso)
            {
                // Entries are keyed by control Name and kept without duplicates. Two controls that
                // share a Name share one entry.
                if (!formulario.erroresSQL.Contains(this.Name))
                {
                    formulario.erroresSQL.Add(this.Name);
                }
                
                // The red color stays until a keystroke in an editable box resets it. Passing this
                // check does not restore the color.
                ForeColor = Color.Red;
            }
            else
            {
                formulario.erroresSQL.Remove(this.Name);
            }

            // This is also called on success, so the form can refresh its messages after an entry
            // is removed.
            formulario.getErroresSQL(nombreCampo);

            return tipoDatoExitoso;
        }

        /// <summary>
        /// Busca el mensaje de error que se debe mostrar.
        /// </summary>
        public void getMensajeError()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            try
            {
                ForeColor = Color.Red;
                // Without a custom message, the translatable key "ErrorValidacionCampo" is shown
                // with the field name as extra text. A custom message is shown as written, without
                // translation.
                if (String.IsNullOrEmpty(mensajeError))
                {
                    formulario.mostrarMensaje("ErrorValidacionCampo", true, "error", nombreCampo);
                }
                else
                {
                    formulario.mostrarMensaje(mensajeError, false, "error", null);
                }
            }
            catch (Exception ex)
            {
                
                // Errors raised while showing the message go to the form's handler instead of
                // leaving the Validating event.
                formulario.creaManejadorErrores(ex);
            }
        }

        /// <summary>
        /// Verifica si el control esta validado o no.
        /// </summary>
        public void getValidacionInmediata()
        {
            // The pattern check comes first, and the SQL type check runs only when the pattern
            // passes. One kind of error shows at a time, and erroresSQL keeps its earlier state
            // while the pattern fails.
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

        /// <summary>
        /// Agrega el valor al control asignado.
        /// <param name="valor">object con el valor.</param>
        /// </summary>
        public void setValor(object valor)
        {
            // valor must not be null, since ToString is called on it directly.
            Text = valor.ToString();
        }

        /// <summary>
        /// Obtiene el valor en el control asignado.
        /// </summary>
        public object getValor()
        {
            return Text;
        }

        /// <summary>
        /// Borra el valor y el color del control.
        /// </summary>
        public void reset()
        {
            this.Clear();
        }

        public void resetAll()
        {
            reset();
        }

        /// <summary>
        /// Da el foco del control.
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        }

        #endregion

        #region Events

        /// <summary>
        /// e.Cancel is never set, so focus leaves the box even when validation fails.
        /// </summary>
        private void zText_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            getValidacionInmediata();
        }
        private void zText_KeyDown(object sender, KeyEventArgs e)
        {
            // Read-only or disabled boxes keep their current color, so red from a failed check
            // stays.
            if (!this.ReadOnly && this.Enabled)
            {
                this.ForeColor = Color.FromArgb(50, 80, 107);
            }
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
            this.ForeColor = Color.FromArgb(50, 91, 137);
            this.KeyDown += new KeyEventHandler(this.zText_KeyDown);
            this.Validating += new CancelEventHandler(this.zText_Validating);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
