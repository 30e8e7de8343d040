using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using draroVel.Clases.GruposDraroVel;
using System.Text.RegularExpressions;

namespace draroVel
{
    public partial class zRichTextBox : RichTextBox
    {
        /// <summary>
        /// One instance serves every call to getParametro, so a kept reference sees later changes.
        /// </summary>
        private SqlParameter parametroSQL;                      //Parámetro que representa el objeto. 
        private bool validacionInmediata = true;                //Especifica si el componente realizara la validacion inmediatamente o cuando se ejecute alguna accion.
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();   //Colección que almacena los distintos grupos.
        private string mensajeError;                            //Mensaje que se mostrara cuando el control no supere la validacion y la validacion no sea inmediata.
        private string nombreCampo = String.Empty;              //Representa el nombre del campo.
        private bool tieneValidacion;                           //Indica si el componente tiene o no validacion.
        private SqlDbType tipoDatoSQL;                          //Indica el tipo de dato que se manejara en la BD.
        private IzUserControlForm formulario;                   //Comtenedor del componente.
        private tipo tipovalidacion;                            //Elegir de que tipo de validacion vamos a realizar;
        /// <summary>
        /// Used only with CrearExpRegular; left empty, that check always passes.
        /// </summary>
        private string expRegular = "";                         //Expresion regular en caso de que se quiera usar una personalizada.

        /// <summary>
        /// Constructor.
        /// </summary>
        public zRichTextBox()
        {
            InitializeComponent();
            parametroSQL = new SqlParameter();
        }

        /// <summary>
        /// Indica el tipo de validacion que se desea realizar.
        /// </summary>
        [CategoryAttribute("ZValidacion"), Description("Especifica el tipo de validacion que desea realizar.")]
        public tipo Tipovalidacion
        {
            get{return tipovalidacion;}
            set{tipovalidacion = value;}
        }

        /// <summary>
        /// Indica la expresion regular que se usara para realizar la validacion.
        /// </summary>
        [CategoryAttribute("ZValidacion"), Description("Indica la expresion regular que se usara para realizar la validacion. Esta propiedad solo se tendra en cuenta si el 'tipovalidacion' es 'CrearExpRegular'. ")]
        public string ExpRegular
        {
            get { return expRegular; }
            set { expRegular = value; }
        }

        /// <summary>
        /// Mensaje que se mostrara en caso de error.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("Indica el mensaje que se debe mostrar en caso de error en alguna validacion.")]
        public string MensajeError
        {
            get { return mensajeError; }
            set { mensajeError = value; }
        }

        /// <summary>
        /// Indica si la validacion debe ser inmediata o al momento de ejecutar alguna accion.
        /// </summary>
        [CategoryAttribute("ZValidacion"), Description("Especifica si la validacion debe ser inmediata o al momento de ejecutar alguna accion.")]
        public bool ValidacionInmediata
        {
            get { return validacionInmediata; }
            set { validacionInmediata = value; }
        }

        /// <summary>
        /// Indica si el control tiene o no validacion.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get { return tieneValidacion; }
            set { tieneValidacion = value; }
        }

        /// <summary>
        /// Indica el tipo de dato que se debe pasar a  la Base de Datos.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("Tipo de Dato esperado en la Base de Datos.")]
        public SqlDbType TipoDatoSQL
        {
            get { return tipoDatoSQL; }
            set { tipoDatoSQL = value; }
        }

        /// <summary>
        /// Lista que almacena los Grupos.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [Editor(typeof(EditorColeccionesDraroVel), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            // Read-only because the designer fills this same collection item by item, as the
            // Content serialization setting requests.
            get { return colGruposDraroVel; }
        }

        /// <summary>
        /// Nombre que representa al campo, si hay alguna validacion este sera el que se mostrara en el mensaje de error.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }

        #region Metodos
        /// <summary>
        /// Obtiene el parámetro correspondiente al objeto
        /// </summary>
        /// <returns>SqlParameter</returns>
        public SqlParameter getParametro()
        {
            // The constructor runs before the control has a parent, so the container is looked up
            // on each call.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            //Recorre la lista de grupos del componente para encontrar si existe el grupo activo en el formulario
            foreach (GrupoZControl g in ListaGruposDraroVel)
            {
                // This if has no braces and governs the whole null check below. Only the first
                // group matching the active one decides the result.
                if (formulario.nombreGrupoActivo.Equals(g.NombreGrupo))
                    //Si hay grupo activo revisa que tenga configurado el SQL
                    if (g.ParametroSP == null)
                    {
                        return null;
                    }
                    else //Si tiene SQL configurado obtiene el parametro y retorna el parametroSQL
                    {
                        // The name is set before the empty check, so even a null result renames
                        // the shared parameter, e.g. "Notas" becomes "@Notas".
                        parametroSQL.ParameterName = "@" + g.ParametroSP;
                        // Empty text yields no parameter rather than an empty string.
                        if (this.Text == "")//Si trabaja con texto
                        {
                            return null;
                        }
                        parametroSQL.Value = this.Text;  //Asigna el valor del text
                        return parametroSQL;
                    }
            }
            return null;
        }

        /// <summary>
        /// Retornara el resultado de la validacion.
        /// </summary>
        /// <returns>True si la validacion es exitosa, False si no lo es.</returns>
        public bool validar()
        {
            // Only the pattern is checked here; the SQL type check runs through
            // getValidacionInmediata.
            if (validarExpRegular())
            {
                return true;
            }
            else
            {
                // On failure the control is recolored and a message shown before false is
                // returned.
                getMensajeError();
                return false;
            }
            
        }

        /// <summary>
        /// Metodo que mostrara el mensaje de error.
        /// </summary>
        public void getMensajeError()
        {
            // Assigned before the try so the catch can reach the container.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            try
            {
                //La validacion falló y se cambian los colores
                this.BackColor = Color.Red;
                // These colors stay until a key is pressed in the editable control; see the
                // KeyDown handler.
                this.ForeColor = Color.White;
                //Se evalua que mensaje de error se va a mostrar
                if (String.IsNullOrEmpty(mensajeError))
                {
                    // Without a custom message, a fixed key is passed with the flag true; a custom
                    // message is passed as written with the flag false.
                    formulario.mostrarMensaje("ErrorValidacionCampo", true, "error", null);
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
        /// Valida la expresion regular del control.
        /// </summary>
        /// <returns>True si la expresion regular esta OK, False en caso contrario.</returns>
        public bool validarExpRegular()
        {
            Regex parametroExpReg = null;
            // Empty text always passes, so this check never makes a field required.
            if (String.IsNullOrEmpty(this.Text)){
                return true;
            }

            switch (tipovalidacion.ToString())
            {
                // None skips pattern checks entirely.
                case "None":
                    return true;
                case "Alfanumerico":
                    // In .NET, \w also matches digits, underscore and accented letters, e.g.
                    // "José_2" passes; spaces fail.
                    parametroExpReg = new Regex(@"^(\w)*$");
                    break;

                case "Email":
                    parametroExpReg = new Regex(@"^(\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)((,)(\s?)(\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*))*$");
                    break;

                case "Fecha":
                    // Order is year/day/month, e.g. "2015/31/12". With no leading anchor, any text
                    // before a matching ending is accepted.
                    parametroExpReg = new Regex(@"(1|2)([0-9][0-9][0-9])/(0[1-9]|[1-2][0-9]|3[0-1])/(0[1-9]|1[0-2])$");
                    break;

                case "Numerico":
                    // Digits only: "123" passes; "-5", "1.5" and "1,000" fail.
                    parametroExpReg = new Regex(@"^([0-9])*$");
                    break;

                case "SoloLetras":
                    // ASCII letters only, so "José" and any space fail.
                    parametroExpReg = new Regex(@"^([A-Za-z])*$");
                    break;

                case "Url":
                    parametroExpReg = new Regex(@"^(ht|f)tp(s?)://[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?(:[0-9]*)?(/?)([a-zA-Z0-9\-.?,'/\+&%$#_=]*)?$");
                    break;

                case "CrearExpRegular":
                    if (String.IsNullOrEmpty(expRegular))
                    {
                        return true;
                    }
                    // Built on every call. An invalid pattern makes the Regex constructor throw
                    // ArgumentException, which is not caught here.
                    parametroExpReg = new Regex(expRegular);
                    break;
            }
            // IsMatch searches anywhere in the text, so a custom pattern needs its own anchors to
            // test the whole value.
            if (parametroExpReg.IsMatch(this.Text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Realizara la validacion si es que el usuario quiere que se realice inmediatamente.
        /// </summary>
        public void getValidacionInmediata()
        {
            if (validacionInmediata)
            {
                // The pattern runs first and stops on failure, so the SQL type check and its error
                // list see only text that matched.
                if (!validarExpRegular())
                {
                    getMensajeError();
                    return; //La validacion inmediata se cortara en caso de que la validacion no se cumpla en el campo. Usuario debe resolver el error
                }
                validarTipoDatoSQL();
            }
        }
        #endregion

        /// <summary>
        /// Establece el valor del control.
        /// </summary>
        /// <param name="valor">valor a establecer</param>
        public void setValor(Object valor)
        {
            // valor must not be null; DBNull.Value becomes an empty string.
            this.Text = valor.ToString();
        }

        /// <summary>
        /// Obtiene el valor del control
        /// </summary>
        /// <returns>Valor obtenido (Object)</returns>
        public Object getValor()
        {
            return this.Text;
        }

        /// <summary>
        /// limpia el control
        /// </summary>
        public void reset()
        {
            // Empty text makes getParametro return null afterwards.
            this.Text = "";
        }

        /// <summary>
        /// Limpia el control
        /// </summary>
        public void resetAll()
        {
            this.reset();
        }

        /// <summary>
        /// Tipos de Datos del componente.
        /// </summary>
        /// <returns>True si el dato es correcto false si no</returns>
        public bool validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            Boolean resultadoValidacion = true;
            // Enum names are compared as text; types not listed, such as Int, leave the result
            // true.
            switch (tipoDatoSQL.ToString())
            {
                case "Decimal":
                    decimal valorDecimalNumeric;
                    // Empty text fails Decimal, DateTime, Money, Image and Bit, so a blank field
                    // is flagged for those types. Decimal and Money use the current culture's
                    // separators.
                    resultadoValidacion = decimal.TryParse(this.Text, out valorDecimalNumeric);
                    break;
                case "DateTime":
                    DateTime valorFecha;
                    resultadoValidacion = DateTime.TryParse(this.Text, out valorFecha);
                    break;
                case "Image":
                    byte valorByte;
                    // Image passes only text that parses as one byte, 0 to 255.
                    resultadoValidacion = byte.TryParse(this.Text, out valorByte);
                    break;
                case "Money":
                    decimal valorDecimalMoney;
                    resultadoValidacion = decimal.TryParse(this.Text, out valorDecimalMoney);
                    break;
                case "Bit":
                    bool valorBooleanBIT;
                    // Only "True" or "False" in any case passes; "1" or "0" fails.
                    resultadoValidacion = Boolean.TryParse(this.Text, out valorBooleanBIT);
                    break;

                case "Varchar":
                    break;
            }
            if (!resultadoValidacion)
            {
                // The name is added once, so repeated failures leave a single entry.
                if (!formulario.erroresSQL.Contains(this.Name))
                {
                    formulario.erroresSQL.Add(this.Name);
                }
                this.ForeColor = Color.Red;
            }
            else
                formulario.erroresSQL.Remove(this.Name);
            // Runs after both outcomes, passing nombreCampo for the message.
            formulario.getErroresSQL(nombreCampo);
            return resultadoValidacion;
        }

        /// <summary>
        /// Establecer el foco en el control
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        }

        #region Eventos
        private void zRichTextBox_Validating(object sender, CancelEventArgs e)
        {
            // e.Cancel is never set, so focus leaves the control even when validation fails.
            getValidacionInmediata();
        }

        private void zRichTextBox_Enter(object sender, EventArgs e)
        {
            
        }

        private void zRichTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing in an editable control clears the colors left by a failed check; read-only or
            // disabled controls keep them.
            if (!ReadOnly && Enabled)
            {
                this.BackColor = Color.White;
                this.ForeColor = Color.FromArgb(50, 80, 107);
            }
        }
        #endregion
    }
}
