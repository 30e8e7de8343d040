/*
 * Wraps a MaskedTextBox so that a form can turn its text into a stored-procedure parameter and
 * check that text against a chosen SqlDbType. Each method that needs the host form first finds it
 * with Aplicacion.BuscarContenedorPrincipal and keeps it in formulario. On Validating,
 * validarTipoDatoSQL adds this control's Name to the form's erroresSQL list or removes it, then
 * asks the form to report. TypeValidationCompleted separately reacts to mask-type failures with a
 * balloon or an error icon. Enter brings back the normal text colour after a failure has turned it
 * red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using draroVel.Clases.GruposDraroVel;
using System.Data.SqlClient;
using System.Drawing;

namespace draroVel
{
    public class zMaskedTextBox : MaskedTextBox
    {
        #region ATRIBUTOS
        /// <summary>
        /// Per-group settings edited in the designer; getParametro uses the first entry whose
        /// NombreGrupo equals the form's active group.
        /// </summary>
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        /// <summary>
        /// A single parameter object is reused, so every getParametro call overwrites its name and
        /// value and returns the same instance.
        /// </summary>
        private SqlParameter parametroSQL;
        private String mensajeError;
        private ErrorProvider errorProvider1;
        private Boolean tieneValidacion;
        private System.Data.SqlDbType tipoDatoSQL;
        /// <summary>
        /// True by default, so an empty field passes validarTipoDatoSQL and a bad mask type does
        /// not keep the focus.
        /// </summary>
        private Boolean opcional = true;
        private IzUserControlForm formulario;
        /// <summary>
        /// Chooses how a failed mask type is shown: true for a tooltip balloon, false for an
        /// ErrorProvider icon.
        /// </summary>
        private bool globo;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// The parameter, error provider and tooltip are created before InitializeComponent wires
        /// the events that use them.
        /// </summary>
        public zMaskedTextBox()
        {
            parametroSQL = new SqlParameter();
            errorProvider1 = new ErrorProvider();
            toolTip1 = new ToolTip();
            InitializeComponent();
        }
        #endregion

        private String nombreCampo = String.Empty;
        #region PROPIEDADES
        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Colocar en True para mostrar las advertencias en forma de globo, false para colocar un icono de error")]
        public Boolean Globo
        {
            get { return globo; }
            set { globo = value; }
        }
        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Colocar en True si el campo es opcional, false si es obligatorio")]
        public Boolean Opcional
        {
            get { return opcional; }
            set { opcional = value; }
        }
        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Indica el mensaje que se debe mostrar en caso de error en alguna validacion.")]
        public string MensajeError
        {
            get { return mensajeError; }
            set { mensajeError = value; }
        }

        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Especifica si el control tiene algun tipo de validacion.")]
        public Boolean TieneValidacion
        {
            get { return tieneValidacion; }
            set { tieneValidacion = value; }
        }

        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Tipo de Dato esperado en la Base de Datos.")]
        public System.Data.SqlDbType TipoDatoSQL
        {
            set { tipoDatoSQL = value; }
            get { return tipoDatoSQL; }
        }

        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Grupos con sus respectivas propiedades asignadas a este componente."),
        System.ComponentModel.Editor(typeof(EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor)),
        System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get
            {
                return this.colGruposDraroVel;
            }
        }
        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public String NombreCampo
        {
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }
        #endregion

        #region METODOS
        public SqlParameter getParametro()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl grupoZControl in ListaGruposDraroVel)
            {
                //comprobacion de grupo activo
                if (formulario.nombreGrupoActivo.Equals(grupoZControl.NombreGrupo)) 
                {
                    //se comprueba si el control no tiene parametro y se retorna nulo, de lo contrario se retorna los paramtros
                    if (grupoZControl.ParametroSP == null) return null;
                    // The name is set before the empty-text check, so an empty field still renames
                    // the shared parameter even though null is returned.
                    parametroSQL.ParameterName = "@" + grupoZControl.ParametroSP;
                    if (this.Text == "") return null;
                    parametroSQL.Value = this.Text;
                    return parametroSQL;
                }               
            }
            return null;
        }

        /// <summary>
        /// No validation is done here, so this always returns true.
        /// </summary>
        public Boolean validar()
        {          
			return true;
        }
        /// <summary>
        /// With no custom message, the key "ErrorTipoDatoSQL" is passed with flag true; a custom
        /// message is passed with flag false. The text turns red either way.
        /// </summary>
        public void getMensajeError()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            if (String.IsNullOrEmpty(mensajeError))
            {
                formulario.mostrarMensaje("ErrorTipoDatoSQL", true, "error", null);
            }
            else 
            {
                formulario.mostrarMensaje(mensajeError, false, "error", null);
            }
            this.ForeColor = Color.Red;
        }

        /// <summary>
        /// Each case tries to parse Text as the configured type, comparing the enum name as a
        /// string. For example, "abc" fails Decimal. Bit accepts only "true" or "false", in any
        /// letter case, so "1" fails.
        /// </summary>
        public Boolean validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            Boolean retorno = true;
            decimal d;
            DateTime fecha;
            Byte imagen;
            Boolean blt;

            // Types with no case here, Varchar included, always pass, and so does an optional field left empty.
            if (!(opcional && this.Text == ""))
            switch (tipoDatoSQL.ToString())
            {
                case "Decimal":
                    retorno = decimal.TryParse(this.Text, out d);
                    break;
                case "DateTime":
                    retorno = DateTime.TryParse(this.Text, out fecha);
                    break;
                case "Image":
                    // The Image case passes only when the text is a whole number from 0 to 255.
                    retorno = byte.TryParse(this.Text, out imagen);
                    break;
                case "Money":
                    retorno = decimal.TryParse(this.Text, out d);
                    break;
                case "Bit":
                    retorno = bool.TryParse(this.Text, out blt);
                    break;
                case "Varchar":
                    break;              
            }

            // The Contains check keeps the Name from being listed twice. The form's getErroresSQL
            // is called after both success and failure, so its report always reflects the latest
            // change.
            if (!retorno)
            {
                if (!formulario.erroresSQL.Contains(this.Name))
                {
                	formulario.erroresSQL.Add(this.Name);
                }
                this.ForeColor = Color.Red;
            }else {
            	formulario.erroresSQL.Remove(this.Name);
            }
            formulario.getErroresSQL(nombreCampo);
            return retorno;
        }

        #region GETYSET
        /// <summary>
        /// valor must not be null, because ToString is called on it.
        /// </summary>
        public void setValor(Object valor)
        {
            this.Text = valor.ToString();
        }
        public Object getValor()
        {
            return this.Text;
        }
        #endregion
        #region RESET
        public void reset()
        {
            this.Text = "";
        }

        public void resetAll()
        {
            reset();
        }
        #endregion
        #region FOCUS
        public void setFoco()
        {
            this.Focus();
        }
        #endregion

        #endregion

        #region EVENTOS
        /// <summary>
        /// MaskedTextBox raises this only when ValidatingType is set. With Height 20, the balloon
        /// appears at x = Width - 15 and y = -60, that is, three heights above the control, for
        /// 3000 ms.
        /// </summary>
        private void maskedTextBox1_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (!e.IsValidInput)
            {
            	if(this.Globo){
	                toolTip1.ToolTipTitle = "Entrada Incorrecta";
	                toolTip1.Show("Por favor revise los datos de este campo.[" + this.Text + "]", this, this.Width -15 , (-this.Height * 3), 3000);
            	} else {
			        errorProvider1.SetError(this, "Entrada incorrecta" );
            	}
                // Cancelling the event holds the focus in a required field until the input parses.
                if (!opcional) e.Cancel = true; 
            }else {
            	errorProvider1.Clear();
            } 
        }	
        /// <summary>
        /// The result is ignored and e.Cancel is never set, so the focus can leave even when the
        /// SQL type check fails.
        /// </summary>
        private void zMaskedTextBox_Validating(object sender, CancelEventArgs e)
        {
            validarTipoDatoSQL();
        }

        private void zMaskedTextBox_Enter(object sender, EventArgs e)
        {
            // Undoes the red set by getMensajeError or a failed check when the user comes back to
            // the field.
            this.ForeColor = Color.FromArgb(50, 80, 107);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeepOnError makes the control beep on each keystroke the mask rejects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BeepOnError = true;
            this.Validating += new CancelEventHandler(zMaskedTextBox_Validating);
            this.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox1_TypeValidationCompleted);
            this.Enter += new EventHandler(zMaskedTextBox_Enter);
            this.ResumeLayout(false);
        }
    }
}
