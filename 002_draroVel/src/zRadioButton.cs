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

namespace draroVel
{
    public partial class zRadioButton : RadioButton
    {
        /// <summary>
        /// One instance serves every call to getParametro, so a caller that keeps the returned
        /// parameter sees its Value and name change on later calls.
        /// </summary>
        private SqlParameter parametroSQL;                      //Parámetro que representa el objeto.
        private bool guardarPosicion;                           //Indica si el control guardará en la Base de Datos la posición que este tiene o el texto.
        private int posicion;                                   //Posición con la que será identificado el control con respecto a los demás.
        private IzUserControlForm formulario;                   //Formulario donde se agregó el control.
        private SqlDbType tipoDatoSQL;                          //Tipo de Dato esperado en la BD.
        private bool guardarIndependiente;                      //Indica si el control guardará en la Base de Datos su propio valor independiente a los demás controles de este mismo tipo (Este trabajará como un check).
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();   //Colección que almacena los distintos grupos.
        private bool traducir = true;                           //Indica si el control debe ser o no traducido.
        private string nombreCampo = String.Empty;              //Nombre que representa el campo, si hay alguna validacion este sera el que se mostrara en el mensaje de error.

        /// <summary>
        /// Constructor.
        /// </summary>
        public zRadioButton()
        {
            InitializeComponent();
            // The constructor runs before the control has a parent, so the container is looked up
            // on each call instead of being stored here.
            parametroSQL = new SqlParameter();
        }

        /// <summary>
        /// True si se trabajará como un RadioButton independiente a los demás, False en caso contrario.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("True si se trabajará como un RadioButton independiente a los demás, False en caso contrario.")]
        public bool GuardarIndependiente 
        {
            get { return guardarIndependiente; }
            set { guardarIndependiente = value; }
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
        /// True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.
        /// </summary>
        [CategoryAttribute("ZTraduccion"), Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return traducir; }
            set { traducir = value; }
        }

        /// <summary>
        /// Posicion que tiene el control con respecto a los demas de su mismo tipo.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("Posicion que tiene el control con respecto a los demas de su mismo tipo.")]
        public int Posicion
        {
            get { return posicion; }
            set { posicion = value; }
        }

        /// <summary>
        /// True si lo que se guardará en la base de datos será la posicion del RadioButton.
        /// </summary>
        [CategoryAttribute("ZPropiedades"), Description("True si lo que se guardará en la base de datos será la posicion del RadioButton.")]
        public bool GuardarPosicion
        {
            get { return guardarPosicion; }
            set { guardarPosicion = value; }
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
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            //Recorre la lista de grupos del componente para encontrar si existe el grupo activo en el formulario
            foreach (GrupoZControl g in ListaGruposDraroVel)
            {
                // Only the first group whose name equals the active group decides the result;
                // later entries are never reached.
                if (formulario.nombreGrupoActivo.Equals(g.NombreGrupo))
                {
                    // Independent mode always sends the checked state, true or false, so the
                    // button works like a check box with its own parameter.
                    if (guardarIndependiente)
                    {
                        parametroSQL.Value = this.Checked;
                    }
                    else 
                    {
                        // In group mode only the checked button returns a parameter; the others
                        // return null, so the set yields a single value.
                        if (!this.Checked)
                        {
                            return null;
                        }
                        else 
                        {
                            if (guardarPosicion)
                            {
                                // Position mode sends the configured number whatever the caption
                                // says, e.g. Posicion 2 sends 2.
                                parametroSQL.Value = posicion;
                            }
                            else
                            {

                                // An empty caption yields no parameter rather than an empty
                                // string.
                                if (this.Text == "")//Si trabaja con texto
                                {
                                    return null;
                                }
                                parametroSQL.Value = this.Text;  //Asigna el valor del text
                            }
                        }
                    }

                    //Si hay grupo activo revisa que tenga configurado el SQL
                    if (g.ParametroSP == null)
                    {
                        // Value has already been assigned above, but without a configured
                        // parameter name the result is still null.
                        return null;
                    }
                    else //Si tiene SQL configurado obtiene el parametro y retorna el parametroSQL
                    {
                        // The name gets the SQL prefix, e.g. ParametroSP "Estado" becomes
                        // "@Estado".
                        parametroSQL.ParameterName = "@" + g.ParametroSP;
                        return parametroSQL;
                    }
                }
            }
            // No group matching the active one means no parameter.
            return null;
        }

        /// <summary>
        /// Establece el valor del control.
        /// </summary>
        /// <param name="valor">valor a establecer</param>
        public void setValor(Object valor) 
        {
            try
            {
                formulario = Aplicacion.BuscarContenedorPrincipal(this);
                // valor must not be null. An empty value unchecks the button in every mode before
                // any conversion is tried.
                if (String.IsNullOrEmpty(valor.ToString()))
                {
                    this.Checked = false;                
                }
                else if (guardarPosicion) 
                {
                    // Position mode is tested before independent mode, so with both flags set a
                    // position is expected. A non-numeric value makes Convert.ToInt32 throw into
                    // the handler below.
                    if (posicion == Convert.ToInt32(valor))
                    {
                        this.Checked = true;
                    }
                    else 
                    {
                        this.Checked = false;
                    }
                }
                else if (guardarIndependiente)
                {
                    // Accepts a boolean or text such as "True" or "false"; any other text makes
                    // Convert.ToBoolean throw into the handler.
                    this.Checked = Convert.ToBoolean(valor);
                }
                else if (this.Text.ToUpper() == valor.ToString().ToUpper())
                {
                    // Text mode compares without case, e.g. "activo" checks a button captioned
                    // "Activo".
                    this.Checked = true;
                }
                else 
                {
                    this.Checked = false;
                }
            }
            catch (Exception e)
            {
                // Errors go to the container's handler instead of reaching the caller.
                formulario.creaManejadorErrores(e);
            }
        }

        /// <summary>
        /// Obtiene el valor del control
        /// </summary>
        /// <returns>Valor obtenido (Object)</returns>
        public Object getValor() 
        {
            // Independent mode takes priority over position mode here, as in getParametro.
            if (guardarIndependiente)
            {
                return this.Checked;
            }
            else if (guardarPosicion)
            {
                // The position is returned even when the button is unchecked; the checked state is
                // not part of this result.
                return posicion;
            }
            else
            {
                // Text mode returns the caption, which ejecutarTraduccion may have replaced.
                return this.Text;
            }
        }

        /// <summary>
        /// limpia el control
        /// </summary>
        public void reset() 
        {
            // Only the checked state is cleared; position, caption and mode stay as configured.
            this.Checked = false;
        }

        /// <summary>
        /// Limpia el control
        /// </summary>
        public void resetAll() 
        {
            this.reset();
        }

        /// <summary>
        /// Validaciones auxiliares
        /// </summary>
        /// <returns></returns>
        public bool validar() 
        {
            // Always passes; this control has no pattern rules, only the SQL type check below.
            return true;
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
                    // An int position always parses, so position mode always passes Decimal.
                    if (guardarPosicion)
                    {
                        resultadoValidacion = decimal.TryParse(this.posicion.ToString(), out valorDecimalNumeric);
                    }
                    else
                    {
                        resultadoValidacion = decimal.TryParse(this.Text, out valorDecimalNumeric);
                    }
                    break;
                case "DateTime":
                    DateTime valorFecha;
                    resultadoValidacion = DateTime.TryParse(this.Text, out valorFecha);
                    break;
                case "Image":
                    byte valorByte;
                    // Image passes only a caption that parses as one byte, 0 to 255.
                    resultadoValidacion = byte.TryParse(this.Text, out valorByte);
                    break;
                case "Money":
                    decimal valorDecimalMoney;
                    resultadoValidacion = decimal.TryParse(this.Text, out valorDecimalMoney);
                    break;
                case "Bit":
                    if (guardarIndependiente==true)
                    {
                        bool valorBooleanBIT2;
                        // Checked.ToString() is always "True" or "False", so independent mode
                        // always passes.
                        resultadoValidacion = Boolean.TryParse(this.Checked.ToString(), out valorBooleanBIT2);
                    }
                    else
                    {
                        bool valorBooleanBIT;
                        // In group mode the caption must read "True" or "False" in any case; "1"
                        // or "Sí" fails.
                        resultadoValidacion = Boolean.TryParse(this.Text, out valorBooleanBIT);
                    }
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
        /// Ejecuta la traduccion del control
        /// </summary>
        public void ejecutarTraduccion()
        {
            decimal dummy;
            // Empty and numeric captions are skipped, so labels like "10" or "2.5" are never sent
            // for translation.
            if (!String.IsNullOrEmpty(this.Text) && !decimal.TryParse(this.Text, out dummy))
            {
                string traduccion = Aplicacion.obtenerTraduccion(this.Text);
                if (!String.IsNullOrEmpty(traduccion))
                {
                    // An empty translation keeps the current caption. In text mode the translated
                    // caption becomes the stored value and the text setValor compares against.
                    this.Text = traduccion;
                }
            }
        }

        /// <summary>
        /// Establecer el foco en el control
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        }
        #endregion
    }
}
