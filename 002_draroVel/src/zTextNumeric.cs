/*
 * A numeric text box on top of zText that keeps two forms of its value: the rounded number as a
 * plain string in Valor, and the display string shown in the box. Setting Text or leaving the
 * control parses the input to decimal, rounds it to Precision, stores it in Valor and shows it
 * through the Formato pattern. Entering the control puts the plain Valor back for editing.
 * getParametro and this class's getValor read Valor, never the formatted display text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using draroVel.Clases.GruposDraroVel;

namespace draroVel
{
    public class zTextNumeric : zText
    {
        #region Atributos
        /// <summary>
        /// The default pattern shows two decimals with group separators, e.g. 1234.5 becomes
        /// "1,234.50" in a culture that groups with commas.
        /// </summary>
        private string formato = "{0:n2}";
        private string Valor = "";
        private bool permitirsigno = true;
        /// <summary>
        /// Any value of 28 or more skips rounding in ResultadoNumeric, so the default 99 keeps
        /// every decimal.
        /// </summary>
        private int precision = 99;
        private IzUserControlForm formulario;
        private SqlParameter parametroSQL;
        private IContainer components;
        #endregion

        #region Propiedades
        /// <summary>
        /// Especificar el formato que se manejara en el control.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Especifica el formato que se maneja para el control.")]
        public string Formato { get { return formato; } set { formato = value; } }

        /// <summary>
        /// Especificar si el control permitira asignar un valor con signo o no.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Especifica si el control permite ingresar numeros con signo.")]
        public bool PermitirSigno { get { return permitirsigno; } set { permitirsigno = value; } }

        /// <summary>
        /// Especificar el numero de caracteres decimales que puede tener inicialmente el control.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Especifica el numero maximo de decimales a redondear el valor del control.")]
        public int Precision { get { return precision; } set { precision = value; } }

        public override string Text
        {
            // Returns the displayed, possibly formatted text, not Valor.
            get { return base.Text; }
            set {
                // Valor is set before formatting, so input that does not parse leaves Valor as
                // "0", e.g. "abc" gives Valor "0" and a display of "0.00".
                Valor = ResultadoNumeric(value).ToString();
                base.Text = TextoFormateado(value);
            }
        }
        #endregion

        #region Constructor
        public zTextNumeric()
        {
            InitializeComponent();
            parametroSQL = new SqlParameter();
        }

        /// <summary>
        /// Adding itself to the designer container lets the container dispose this control along
        /// with it.
        /// </summary>
        public zTextNumeric(System.ComponentModel.IContainer container)
        {
            ///
            /// Necesario para admitir la compatibilidad con el diseñador de Windows.Forms
            ///
            container.Add(this);

            InitializeComponent();
            parametroSQL = new SqlParameter();
        }
        
        #endregion

        #region Metodos

        public override SqlParameter getParametro()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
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
                        parametroSQL.ParameterName = "@" + elementoGrupo.ParametroSP;


                        // The emptiness test uses the display text, but the value sent comes from
                        // Valor.
                        if (Text == "")
                        {
                            return null;
                        }
                        else
                        {
                            parametroSQL.SqlDbType = SqlDbType.Decimal;
                            // Re-parsing Valor sends a decimal, so group separators from Formato
                            // never reach the SQL parameter.
                            parametroSQL.Value = ResultadoNumeric(Valor);
                        }

                        return parametroSQL;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Declared with new, so a caller holding a zText reference still gets zText.getValor and
        /// the display text.
        /// </summary>
        public new object getValor()
        {
            return ResultadoNumeric(Valor);
        }

        #endregion

        #region Events

        private void zTextNumeric_Enter(object sender, EventArgs e)
        {
            // Shows the plain value for editing, e.g. "1234.5" instead of "1,234.50".
            base.Text = Valor;
        }

        private void zTextNumeric_Leave(object sender, EventArgs e)
        {
            // Whatever the user typed is parsed again; input that does not parse becomes 0.
            Valor = ResultadoNumeric(base.Text).ToString();
            base.Text = TextoFormateado(Valor);
        }

        private void zTextNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the characters are checked, not their position or count, so "1-2.3.4" can be
            // typed and is left for decimal.TryParse on Leave to accept or reject.
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ',' || (e.KeyChar == '-' && permitirsigno))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Funciones
        
        private decimal ResultadoNumeric(string sValue)
        {
            decimal dValue = 0;
            // TryParse uses the current culture, which decides whether '.' or ',' is the decimal
            // separator.
            if (decimal.TryParse(sValue, out dValue))
            {
                if (this.Precision >= 28)
                {
                    return dValue;
                }
                else
                {
                    return decimal.Round(dValue, this.precision);
                }
                
            }

            return 0;
        }

        private string TextoFormateado(string sValue)
        {
            try
            {
                return string.Format(this.formato, ResultadoNumeric(sValue));
            }
            catch(Exception e)
            {
                // A bad Formato pattern shows a warning, and the unformatted input string is
                // displayed instead.
                MessageBox.Show(e.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return sValue;
            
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
            this.Leave += new EventHandler(this.zTextNumeric_Leave);
            this.KeyPress += new KeyPressEventHandler(this.zTextNumeric_KeyPress);
            this.Enter += new EventHandler(this.zTextNumeric_Enter);
            this.ResumeLayout(false);
        }

        #endregion
        
    }
}
