/*
 * A check box that takes part in the form's data-entry scheme: it finds its main container through
 * Aplicacion.BuscarContenedorPrincipal and uses that form's active group name, error list and
 * message display. Its value is either the Checked state or its Text, chosen by
 * GuardarComoBoolean, and that same choice drives both getValor and the SQL parameter built by
 * getParametro. setValor works the other way, turning a stored value back into a Checked state.
 * Type checking, translation and error messages work from Text, TipoDatoSQL, NombreCampo and
 * MensajeError as set in the designer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using draroVel.Clases.GruposDraroVel;
using System.Data;

namespace draroVel
{
    public class zCheckBox : CheckBox
    {
        //Parametro utilizado para ingresar informacion a la base de datos
        System.Data.SqlClient.SqlParameter parametroSQL;
        String mensajeError;
        bool validacionInmediata = true;
        private bool tieneValidacion;
        private System.Data.SqlDbType tipoDatoSQL;
        private bool traducir = true;
        private string nombreCampo = String.Empty;
        public IzUserControlForm formulario;
        /// <summary>
        /// Groups edited in the designer; getParametro picks the one whose NombreGrupo equals the
        /// form's active group name.
        /// </summary>
        ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        /// <summary>
        /// False by default, so values go out as Text unless the designer turns this on.
        /// </summary>
        private bool guardarComoBoolean;
        private System.ComponentModel.IContainer components = null;
        public zCheckBox()
        {
            InitializeComponent();

            //Inicializa las variables
            parametroSQL = new System.Data.SqlClient.SqlParameter();
        }

        [System.ComponentModel.Category("ZValidacion")]
        [System.ComponentModel.Description("Especifica si la validacion debe ser inmediata o al momento de ejecutar alguna accion.")]
        public bool ValidacionInmediata
        {
            get
            {
                return validacionInmediata;
            }
            set
            {
                validacionInmediata = value;
            }
        }

        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Indica el mensaje que se debe mostrar en caso de error en alguna validacion.")]
        public String MensajeError
        {
            get
            {
                return mensajeError;
            }
            set
            {
                mensajeError = value;
            }
        }

        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get
            {
                return tieneValidacion;
            }
            set
            {
                tieneValidacion = value;
            }
        }

        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Tipo de Dato esperado en la Base de Datos.")]
        public System.Data.SqlDbType TipoDatoSQL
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
        /// There is no setter; with Content serialization the designer fills the existing
        /// collection instead of replacing it.
        /// </summary>
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [System.ComponentModel.Editor(typeof(EditorColeccionesDraroVel),
            typeof(System.Drawing.Design.UITypeEditor))]
        //This is a very important flag.  Be sure to set it or you just won't see this editor
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get
            {
                return colGruposDraroVel;
            }
        }
        [System.ComponentModel.Category("ZTraduccion")]
        [System.ComponentModel.Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get
            {
                return traducir;
            }
            set
            {
                traducir = value;
            }
        }
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("True si desea que el valor del zCheckBox sea guardado como True o False dependiendo si esta seleccionado o no.")]
        public bool GuardarComoBoolean
        {
            get
            {
                return guardarComoBoolean;
            }
            set
            {
                guardarComoBoolean = value;
            }
        }
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get
            {
                return nombreCampo;
            }
            set
            {
                nombreCampo = value;
            }
        }
        //Obtener Parametro
        public SqlParameter getParametro()
        {
            // The container is looked up anew on each call and kept in formulario; its
            // nombreGrupoActivo decides which group applies.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl gpo in ListaGruposDraroVel)
            {
                if (formulario.nombreGrupoActivo.Equals(gpo.NombreGrupo))
                {
                    // A matching group without ParametroSP yields null, as does having no matching
                    // group at all, so callers must handle a null result.
                    if (gpo.ParametroSP == null)
                        return null;

                    // Example: a ParametroSP of "Activo" gives the parameter name "@Activo".
                    parametroSQL.ParameterName = "@" + gpo.ParametroSP;

                    // The value follows the same rule as getValor: the bool Checked, or the
                    // caption Text.
                    if (guardarComoBoolean)
                        parametroSQL.Value = Checked;
                    else
                        parametroSQL.Value = Text;

                    return parametroSQL;
                }
            }
            return null;
        }

        public void setValor(Object valor)
        {
            // Rules are tried in order: "True" or "1" checks, "False" or "0" unchecks, else the
            // box is checked only when the value equals its Text; with Text "Sí", "Sí" checks and
            // "No" unchecks. A box whose Text is "0" is unchecked by "0" because the second rule
            // wins. valor must not be null, since ToString is called on it.
            if (valor.ToString() == "True" || valor.ToString() == "1")
            {
                Checked = true;
            }
            else if (valor.ToString() == "False" || valor.ToString() == "0")
            {
                Checked = false;
            }
            else if (Text == valor.ToString())
            {
                Checked = true;
            }
            else
            {
                Checked = false;
            }
        }

        public object getValor()
        {
            if (guardarComoBoolean)
            {
                return Checked;
            }
            else
            {
                return Text;
            }
        }
        //Limpia el texto de los objetos
        public void reset()
        {
            // Only the check is cleared; Text stays, which matters when the value is stored as
            // Text.
            this.Checked = false;
        }

        public void resetAll()
        {
            this.reset();
        }
        //Metodo para realizar la traduccion del control cuando se realiza el cambio de idioma
        public void ejecutarTraduccion()
        {
            // Empty captions and captions that parse as a decimal, such as "10", are left alone;
            // otherwise the text is replaced only when a non-empty translation comes back.
            if (!String.IsNullOrEmpty(Text) && !Decimal.TryParse(Text, out decimal numero))
            {
                String traduccion = Aplicacion.obtenerTraduccion(Text);
                if (!String.IsNullOrEmpty(traduccion))
                    Text = traduccion;
            }
        }

        public bool validar()
        {
            // Always reports valid; no content rule is applied to the check box here.
            return true;
        }
        //Metodo que obtiene los mensajes de error para los tipos de datos
        public void getMensajeError()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            // An unchecked box shows the "ErrorCheckBox" message key with true; a checked box
            // shows its own MensajeError with false.
            if (!this.Checked)
                formulario.mostrarMensaje("ErrorCheckBox", true, "error", null);
            else
                formulario.mostrarMensaje(mensajeError, false, "error", null);
        }

        //Metodo si el tipo de dato es Correcto
        public bool validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);

            bool status = true;
            // Matches on the enum's name; types not listed, such as Int, leave status true.
            // Numeric and Money need Text to parse as decimal, DateTime as a date, Image as a byte
            // from 0 to 255, and Bit always passes because Checked.ToString() is "True" or
            // "False".
            switch (tipoDatoSQL.ToString())
            {
                case "Numeric":
                    status = decimal.TryParse(Text, out decimal numero);
                    break;
                case "DateTime":
                    status = DateTime.TryParse(Text, out DateTime fechaHora);
                    break;
                case "Image":
                    status = byte.TryParse(Text, out byte _byte);
                    break;
                case "Money":
                    status = decimal.TryParse(Text, out decimal monto);
                    break;
                case "Bit":
                    status = bool.TryParse(Checked.ToString(), out bool _bool);
                    break;
                case "Varchar":
                    status = true;
                    break;
            }

            if (!status)
            {
                // The Contains check keeps one entry per control across repeated failures; the red
                // ForeColor marks the failing box.
                if (!formulario.erroresSQL.Contains(Name))
                    formulario.erroresSQL.Add(Name);

                ForeColor = System.Drawing.Color.Red;
            }
            else
                formulario.erroresSQL.Remove(Name);

            // Called on both outcomes, after the list has been updated, with NombreCampo as the
            // field name to report.
            formulario.getErroresSQL(nombreCampo);
            return status;
        }
        public void setFoco()
        {
            Focus();
        }
        private void zCheckBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base
            // CheckBox cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // zCheckBox
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.UseVisualStyleBackColor = false;
            this.Validating += new System.ComponentModel.CancelEventHandler(this.zCheckBox_Validating);
            this.ResumeLayout(false);
        }
    }
}
