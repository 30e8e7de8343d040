/*
 * A NumericUpDown with the same group and parameter contract as the other z controls. getParametro
 * sends the decimal Value for the form's active group. setValor forces its input into a decimal,
 * falling back to 0. On Validating, validarTipoDatoSQL checks Value's string form against the
 * SqlDbType, updates the form's erroresSQL list by control Name and asks the form to report the
 * result.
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
    public class zNumericUpDown : NumericUpDown
    {
        #region ATRIBUTOS
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        /// <summary>
        /// A single reused parameter, overwritten and returned by each getParametro call.
        /// </summary>
        private SqlParameter parametroSQL;
        private System.Data.SqlDbType tipoDatoSQL;
        private IzUserControlForm formulario;
        private System.ComponentModel.IContainer components;
        #endregion

        #region CONSTRUCTOR
        public zNumericUpDown()
        {
            InitializeComponent();
            parametroSQL = new SqlParameter();

        }
        #endregion

        private String nombreCampo = String.Empty;
        #region PROPIEDADES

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
                    if (grupoZControl.ParametroSP == null) return null;
                    parametroSQL.ParameterName = "@" + grupoZControl.ParametroSP ;
                    parametroSQL.Value = this.Value;
                    return this.parametroSQL;
                }
            }
            return null;
        }

        #region GETYSET
        public void setValor(Object valor)
        {
            try
            {
                // Text that cannot convert, or a number outside Minimum..Maximum, ends up in the
                // catch. A null valor converts to 0.
                this.Value = Convert.ToDecimal(valor);
            }
            catch {
                // 0 itself must lie within Minimum..Maximum, or this assignment throws outside the
                // try.
                this.Value = 0;
            }
        }
        public Object getValor()
        {
            return this.Value;
        }
        #endregion
        #region RESET
        public void reset()
        {
            // Setting 0 throws if Minimum is above zero or Maximum below it.
            this.Value = 0;
        }

        public void resetAll()
        {
            reset();
        }
        #endregion

        public Boolean validar()
        {
            //Retorna siempre un True ya que no se hacen validaciones en este control.
            return true;
        }

        /// <summary>
        /// Parses the string form of Value, and any type without a matching case leaves retorno
        /// true. The Image case passes only whole values from 0 to 255, so 300 or 2.5 fails. Bit
        /// passes for 0 or 1 even though the text is not "true" or "false", so 2 fails.
        /// </summary>
        public Boolean validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            Boolean retorno = true;
            decimal d;
            DateTime fecha;
            Byte imagen;
            Boolean blt;

            switch (tipoDatoSQL.ToString())
            {
                case "Numeric":
                    retorno = decimal.TryParse(this.Value.ToString(), out d);
                    break;
                case "DateTime":
                    retorno = DateTime.TryParse(this.Value.ToString(), out fecha);
                    break;
                case "Image":
                    retorno = byte.TryParse(this.Value.ToString(), out imagen);
                    break;
                case "Money":
                    retorno = decimal.TryParse(this.Value.ToString(), out d);
                    break;
                case "Bit":
                    retorno = bool.TryParse(this.Text, out blt) || this.Value == 0 || this.Value == 1;
                    break;
                case "Varchar":
                    break;
            }

            if (!retorno)
            {
                if (!formulario.erroresSQL.Contains(this.Name))
                {
                	formulario.erroresSQL.Add(this.Name);
                }
                // Nothing in this class sets the colour back after this.
                this.ForeColor = Color.Red;
            }else {
            	formulario.erroresSQL.Remove(this.Name);
            }
            formulario.getErroresSQL(nombreCampo);
            return retorno;
        }
        #region FOCUS
        public void setFoco()
        {
            this.Focus();
        }
        #endregion       
       #endregion

       #region EVENTOS
       /// <summary>
       /// The result is ignored and e.Cancel is never set, so a failed check does not keep the
       /// focus.
       /// </summary>
       private void zNumericUpDown_Validating(object sender, CancelEventArgs e)
       {
           validarTipoDatoSQL();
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
        /// BeginInit and EndInit bracket the setup because NumericUpDown supports batched
        /// initialisation.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.ForeColor = Color.FromArgb(50, 91, 137);
            this.Validating += new CancelEventHandler(zNumericUpDown_Validating);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
