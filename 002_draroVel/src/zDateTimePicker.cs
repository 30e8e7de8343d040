using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    /// <summary>
    /// DateTimePicker whose value goes to the stored procedure as text, formatted with FormatoSQL,
    /// or with "yyyyMMdd HH:mm:ss" when that is empty.
    /// </summary>
    public class zDateTimePicker : System.Windows.Forms.DateTimePicker
    {
        #region preinstalados
        private SqlParameter parametroSQL;
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        private SqlDbType tipoDatoSQL;
        private bool tieneValidacion;
        private string nombreCampo = String.Empty;
        private IzUserControlForm formulario;
        private string formatoSQL = String.Empty;
        private System.ComponentModel.IContainer components;
        #endregion

        #region constructores

        public zDateTimePicker()
		{
			InitializeComponent();parametroSQL = new SqlParameter();
            // The custom format only changes what is shown. The time of day held in Value is still
            // sent under the default format.
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = "yyyy/MM/dd";
        }

        #endregion

        #region propiedades
        [Category("ZPropiedades"), DescriptionAttribute("Especifica el formato de SQL server.")]
        public string FormatoSQL
        {
            set { formatoSQL = value; }
            get { return formatoSQL; }
        }
        [Category("ZPropiedades"), DescriptionAttribute("Tipo de Dato esperado en la Base de Datos.")]
        public SqlDbType TipoDatoSQL
        {
            set { tipoDatoSQL = value; }
            get { return tipoDatoSQL; }
        }
        [Category("ZPropiedades"), DescriptionAttribute("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            set { tieneValidacion = value; }
            get { return tieneValidacion; }
        }
        /// <summary>
        /// Atributo que a la vez es Propiedad. Contiene los grupos y las propiedades asignadas a este componente
        /// </summary>
        [Category("ZPropiedades"),
        DescriptionAttribute("Grupos con sus respectivas propiedades asignadas a este componente."),
        EditorAttribute(typeof(Clases.GruposDraroVel.EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get { return colGruposDraroVel; }
        }
        [Category("ZPropiedades"), DescriptionAttribute("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            set { nombreCampo = value; }
            get { return nombreCampo; }
        }
        #endregion

        #region metodos

		#region manejo de control
        /// <summary>
        /// Busca el grupo activo y retorna el parametro del control en caso de que 
        /// el control pertenezca al grupo acivitado.
        /// </summary>
        /// <returns>Retorna null en caso de que no exista el parametro o bien 
        /// si el control es el unico parametro del stored procedure, en caso contrario retorna
        /// el parametro del SP(ver propiedad ListaGruposDraroVel). Si este control es el unico
        /// parametro del stored procedure, entonces se deja inactivo el objeto parametro del
        /// stored procedure de este control.
        /// </returns>
        public SqlParameter getParametro()
        {
            // Same rule as the list: the first group named like the form's active group decides,
            // and no ParametroSP or no match gives null.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl item in this.ListaGruposDraroVel)
            {
                if (formulario.nombreGrupoActivo.Equals(item.NombreGrupo))
                {
                    if (item.ParametroSP == null) { return null; }
                    else
                    {
                        parametroSQL.ParameterName = "@" + item.ParametroSP;
                        if (formatoSQL == "")
                        {
                            // The parameter gets a string, not a DateTime, so the procedure does
                            // the conversion. SQL Server reads the unseparated yyyyMMdd form the
                            // same way under any language or date-format setting.
                            parametroSQL.Value = this.Value.ToString("yyyyMMdd HH:mm:ss");
                        }
                        else
                        {
                            parametroSQL.Value = this.Value.ToString(formatoSQL);
                        }
                        return parametroSQL;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Asigna un valor al control.
        /// </summary>
        /// <param name="valor">Es el valor que se le asignará al control.</param>
        public void setValor(object valor)
        {
            // Anything that is not a boxed DateTime, including null and DBNull, falls back to the
            // current date and time instead of raising an error. So does any date outside MinDate
            // to MaxDate.
            try { this.Value = (DateTime)valor; }
            catch { this.Value = DateTime.Now; }
        }
        /// <summary>
        /// Retorna el valor asignado al control
        /// </summary>
        /// <returns>El valor asignado al control</returns>
        public object getValor()
        {
            // Returns formatted text, not the DateTime.
            if (String.IsNullOrEmpty(formatoSQL))
                return this.Value.ToString("yyyyMMdd HH:mm:ss");
            else
                return this.Value.ToString(formatoSQL);
        }
        /// <summary>
        /// Resetea el control.
        /// </summary>
        public void reset()
        {
            // Resets to the current date and time, not to a blank value.
            this.Value = DateTime.Now;
        }
        /// <summary>
        /// Resetea el control.
        /// </summary>
        public void resetAll()
        {
            // With no items to clear, a full reset is the same as reset.
            this.reset();
        }
        /// <summary>
        /// Realiza una validación para determinar si la fecha es una fecha valida. Este metodo
        /// no esta implementado y siempre retornará true.
        /// </summary>
        /// <returns>true si la fecha es correcta.</returns>
        public bool validar() { return true; }
        /// <summary>
        /// Valida el valor del DatePicker con el tipo de dato SQL que se especifique en el
        /// atributo "tipoDatoSQL"
        /// </summary>
        /// <returns>Verdadero o falso dependiendo del resultado de la validación</returns>
        public bool validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            bool esValido = true;
            Decimal dc;
            // tipoDatoSQL defaults to BigInt, which no case handles, so an unset type always
            // validates. Each listed check parses the text of Value, except Bit, which uses Text.
            switch (tipoDatoSQL.ToString())
            {
                case "Numeric": esValido = Decimal.TryParse(this.Value.ToString(), out dc); break;
                case "DateTime": DateTime dt; esValido = DateTime.TryParse(this.Value.ToString(), out dt); break;
                case "Image": byte bt; esValido = byte.TryParse(this.Value.ToString(), out bt); break;
                case "Money": esValido = Decimal.TryParse(this.Value.ToString(), out dc); break;
                case "Bit": bool bl; esValido = bool.TryParse(this.Text, out bl); break;
                case "Varchar": break;
            }
            if (esValido == false)
            {
                // The name is added to erroresSQL once on failure and removed on success. The form
                // is then told to refresh its message using NombreCampo.
                if (!formulario.erroresSQL.Contains(this.Name))
                    formulario.erroresSQL.Add(this.Name);
                this.ForeColor = System.Drawing.Color.Red;
            }
            else { formulario.erroresSQL.Remove(this.Name); }
            formulario.getErroresSQL(this.nombreCampo);
            return esValido;
        }
        /// <summary>
        /// Enfoca el control.
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        }
		#endregion
		#endregion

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
            this.CalendarForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.CalendarTitleForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.Size = new System.Drawing.Size(202, 20);
            this.ResumeLayout(false);
        }
    }
}
