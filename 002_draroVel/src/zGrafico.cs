using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;

using draroVel.Clases.GruposDraroVel;
using System.Drawing.Design;

namespace draroVel
{
    /// <summary>
    /// Control que extiende las propiedades y comportamientos del Control Chart. Pertenece
    /// a la suite de Controles DraroVel.
    /// </summary>
    public class zGrafico : Chart
    {

        #region Atributos

        /// <summary>
        /// Parametro (en caso de que exista) que permitira el envio del valor de este control a la
        /// base de datos.
        /// </summary>
        private SqlParameter parametroSQL;

        /// <summary>
        /// Colección que almancena todas las propiedades que pueden ser asignadas a este control
        /// desde un contenedor zContainer.
        /// </summary>
        private ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();

        /// <summary>
        /// El campo tienen validación si esta en True o no tienen validación en False.
        /// </summary>
        private bool tieneValidacion;

        /// <summary>
        /// Define el tipo de dato que el campo ligado a este control tendrá en la base de datos.
        /// </summary>
        private SqlDbType tipoDatoSQL;

        /// <summary>
        /// Columna que representará a los valores del eje X de la gráfica.
        /// </summary>
        private string columnaX;

        /// <summary>
        /// Columna que representará a los valores del eje Y de la gráfica.
        /// </summary>
        private string columnaY;

        /// <summary>
        /// Valor del Intervalo de los valores de X.
        /// </summary>
        private double intervaloX;

        /// <summary>
        /// Valor Máximo de los valores de X.
        /// </summary>
        private double maximoX;

        /// <summary>
        /// Valor Mínimo de los valores de X.
        /// </summary>
        private double minimoX;

        /// <summary>
        /// Valor del Intervalo de los valores de Y.
        /// </summary>
        private double intervaloY;

        /// <summary>
        /// Valor Máximo de los valores de Y.
        /// </summary>
        private double maximoY;

        /// <summary>
        /// Valor Mínimo de los valores de Y.
        /// </summary>
        private double minimoY;

        /// <summary>
        /// Ancho que tendrá cada Barra en caso de que la serie sea Columnas.
        /// </summary>
        private double anchoBarra;

        /// <summary>
        /// True en caso de que si deba ser Cilindrica la gráfica, False en caso contrario.
        /// </summary>
        private bool cilindrica;

        /// <summary>
        /// Tipo de Serie de la gráfica.
        /// </summary>
        private SeriesChartType tipoSerie = SeriesChartType.Column;

        /// <summary>
        /// Nombre del campo que este control representa.
        /// </summary>
        private string nombreCampo = string.Empty;

        #endregion


        #region Constructor(es)

        public zGrafico()
        {
            InitializeComponent();
            this.parametroSQL = new SqlParameter();    
        } 

        #endregion


        #region  Propiedades

        /// <summary>
        /// Obtiene o establece si el control tiene alguna validación o no.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get { return this.tieneValidacion; }
            set { this.tieneValidacion = value; }
        }

        /// <summary>
        /// Obtiene o establece al tipo de dato que el campo ligado a este control tendra en la base de datos.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Tipo de Dato esperado en la Base de Datos.")]
        public SqlDbType TipoDatoSQL
        {
            get { return this.tipoDatoSQL; }
            set { this.tipoDatoSQL = value; }
        }

        /// <summary>
        /// Obtiene o establece una colección que almacenara todas las propiedades que pueden ser
        /// asignadas a este control desde un contenedor zContainer.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Grupos con sus respectivas propiedades asignadas a este componente."),
        Editor(typeof(EditorColeccionesDraroVel), typeof(UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            // There is no setter, because the designer serializes the items into this existing
            // collection.
            get { return this.colGruposDraroVel; }
        }

        /// <summary>
        /// Obtiene o establece los valores de la columna que serán representado por medio de los X
        /// del eje de Coordenadas X.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Columna que representara el valor de los puntos X en la grafica.")]
        public string ColumnaX
        {
            get { return this.columnaX; }
            set { this.columnaX = value; }
        }

        /// <summary>
        /// Obtiene o establece los valores de la columna que serán representado por medio de los Y
        /// del eje de Coordenadas Y.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Columna que representara el valor Y por cada X de los puntos en la grafica.")]
        public string ColumnaY
        {
            get { return this.columnaY; }
            set { this.columnaY = value; }
        }

        /// <summary>
        /// Obtiene o establece los valores del intervalo de la gráfica para el eje X.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Intervalo sobre el que se manejaran los valores sobre el eje X.")]
        public double IntervaloX
        {
            get { return this.intervaloX; }
            set { this.intervaloX = value; }
        }

        /// <summary>
        /// Obtiene el valor del Máximo que podrá tener el eje de coordenadas X.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Maximo valor que puede alcanzar el eje X.")]
        public double MaximoX
        {
            // Read-only, because setValor recomputes it from the row count on every load.
            get { return this.maximoX; }
        }

        /// <summary>
        /// Obtiene o establece los valores del Mínimo que podrá tener el eje de coordenadas X.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Valor Minimo que debe tener el eje X.")]
        public double MinimoX
        {
            get { return this.minimoX; }
            set { this.minimoX = value; }
        }

        /// <summary>
        /// Obtiene o establece los valores del intervalo de la gráfica para el eje Y.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Intervalo sobre el que se manejaran los valores sobre el eje Y.")]
        public double IntervaloY
        {
            get { return this.intervaloY; }
            set { this.intervaloY = value; }
        }

        /// <summary>
        /// Obtiene o establece los valores del Máximo que podrá tener el eje de coordenadas Y.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Maximo valor que puede alcanzar el eje Y.")]
        public double MaximoY
        {
            get { return this.maximoY; }
            set { this.maximoY = value; }
        }

        /// <summary>
        /// Obtiene o establece los valores del Mínimo que podrá tener el eje de coordenadas Y.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Valor Minimo que debe tener el eje Y.")]
        public double MinimoY
        {
            get { return this.minimoY; }
            set { this.minimoY = value; }
        }

        /// <summary>
        /// Obtiene o establece el tipo de serie de la gráfica (líneas, barras, cajas).
        /// </summary>
        [Category("ZPropiedades"),
        Description("Tipo de serie que especifica como sera mostrado el grafico: torta, barras, puntos, etc.")]
        public SeriesChartType TipoSerie
        {
            get { return this.tipoSerie; }
            set { this.tipoSerie = value; }
        }

        /// <summary>
        /// Obtiene o establece el ancho de cada una de las Barras de la gráfica en caso de que el control
        /// sea de tipo Barras.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Ancho que tendra cada barra de la grafica en caso de que el TipoSerie sea Barras(Columnas).")]
        public double AnchoBarra
        {
            get { return this.anchoBarra; }
            set { this.anchoBarra = value; }
        }

        /// <summary>
        /// Obtiene o establece si las barras serán o no Cilindricas.
        /// </summary>
        [Category("ZPropiedades"),
        Description("True si las barras seran Cilindricas, False en caso contrario.")]
        public bool Cilindrica
        {
            get { return this.cilindrica; }
            set { this.cilindrica = value; }
        }

        /// <summary>
        /// Obtiene o establece el nombre del campo que este control representa.
        /// </summary>
        [Category("ZPropiedades"),
        Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get { return this.nombreCampo; }
            set { this.nombreCampo = value; }
        } 

        #endregion


        #region  Métodos

        /// <summary>
        /// Dibuja la gráfica usando los parámetros indicados.
        /// </summary>
        /// <param name="puntos">Diccionario (donde el valor contenido en el Key es el valor para el eje
        /// X y el Value es el valor para el eje Y de la gráfica).</param>
        /// <param name="interX">Intervalo de X.</param>
        /// <param name="maxX">Máximo X.</param>
        /// <param name="minX">Mínimo X.</param>
        /// <param name="interY">Intervalo de Y.</param>
        /// <param name="maxY">Máximo Y</param>
        /// <param name="minY">Mínimo Y.</param>
        /// <param name="tipo">Tipo de Serie (Líneas, Barras, Cajas, etc).</param>
        /// <param name="anchoPorBarra">Ancho que tendrá cada una de las barras de la gráfica en caso
        /// de que esta sea de tipo Barras(Columnas).</param>
        /// <param name="esCilindrica">Si las barras serán o no cilindricas (para el caso de las Barras).</param>
        public void dibujarGrafica(
        Dictionary<object, double> puntos,
        double interX, double maxX, double minX,
        double interY, double maxY, double minY,
        SeriesChartType tipo, double anchoPorBarra, bool esCilindrica
        )
        {
            // Points are appended without clearing, so repeated calls accumulate. They follow the
            // dictionary's enumeration order, which Dictionary does not define as insertion order.
            // Keys are passed as text.
            foreach (KeyValuePair<object, double> punto in puntos)
            {
                this.Series[0].Points.AddXY(punto.Key.ToString(), punto.Value);
            }

            // Needs at least one chart area and one series, because the [0] indexes throw
            // otherwise.
            this.ChartAreas[0].AxisX.Interval = interX;
            this.ChartAreas[0].AxisX.Maximum = maxX;
            this.ChartAreas[0].AxisX.Minimum = minX;
            // Labels are set back to black because mostrarGraficaDefault paints them in the form's
            // background color.
            this.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.Black;

            this.ChartAreas[0].AxisY.Interval = interY;
            this.ChartAreas[0].AxisY.Maximum = maxY;
            this.ChartAreas[0].AxisY.Minimum = minY;
            this.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Black;

            this.Series[0].ChartType = tipo;

            // PointWidth is a chart custom property and is given as text.
            this.Series[0]["PointWidth"] = anchoPorBarra.ToString();

            //Ocultamos las etiquetas internas de la gráfica.
            this.Series[0].IsVisibleInLegend = false;

            if (esCilindrica)
            {
                this.Series[0]["DrawingStyle"] = "Cylinder";
            }
        }

        /// <summary>
        /// Dibuja la gráfica usando los parámetros indicados.
        /// </summary>
        /// <param name="puntos">Tabla con la columnas donde se encuetran los valores para los Ejes de
        /// coordenadas X y Y de la gráfica.</param>
        /// <param name="colX">Columna que contiene los valores de los X del Eje de Coordenadas.</param>
        /// <param name="colY">Columna que contiene los valores de los Y del Eje de Coordenadas.</param>
        /// <param name="interX">Intervalo de X.</param>
        /// <param name="maxX">Máximo X.</param>
        /// <param name="minX">Mínimo X.</param>
        /// <param name="interY">Intervalo de Y.</param>
        /// <param name="maxY">Máximo Y</param>
        /// <param name="minY">Mínimo Y.</param>
        /// <param name="tipo">Tipo de Serie (Líneas, Barras, Cajas, etc).</param>
        /// <param name="anchoPorBarra">Ancho que tendrá cada una de las barras de la gráfica en caso
        /// de que esta sea de tipo Barras(Columnas).</param>
        /// <param name="esCilindrica">Si las barras serán o no cilindricas (para el caso de las Barras).</param>
        public void dibujarGrafica(
        DataTable puntos, string colX, string colY,
        double interX, double maxX, double minX,
        double interY, double maxY, double minY,
        SeriesChartType tipo, double anchoPorBarra, bool esCilindrica
        )
        {
            // Clearing first makes each call replace the plotted points instead of adding to them.
            reset();

            try
            {
                // A null or empty table only leaves the chart cleared. Axes, chart type and styles
                // keep their previous values.
                if (puntos != null && puntos.Rows.Count > 0)
                {
                    try
                    {
                        // Each column setting is tried first as a zero-based position and then,
                        // when Convert.ToInt32 rejects it, as a column name. So "0" reads the
                        // first column and "Mes" reads the column named Mes. A name made only of
                        // digits is taken as a position, and a null setting converts to 0, the
                        // first column.
                        int numColX = Convert.ToInt32(colX);

                        try
                        {
                            // Y is resolved the same way, independently of how X resolved. The
                            // four branches cover every mix of position and name.
                            int numColY = Convert.ToInt32(colY);
                            for (int i = 0; i < puntos.Rows.Count; i++)
                            {
                                DataRow fila = puntos.Rows[i];
                                this.Series[0].Points.AddXY(fila[numColX], fila[numColY]);
                            }
                        }
                        catch
                        {
                            for (int i = 0; i < puntos.Rows.Count; i++)
                            {
                                DataRow fila = puntos.Rows[i];
                                this.Series[0].Points.AddXY(fila[numColX], fila[colY]);
                            }
                        }
                    }
                    catch
                    {
                        try
                        {
                            int numColY = Convert.ToInt32(colY);
                            for (int i = 0; i < puntos.Rows.Count; i++)
                            {
                                DataRow fila = puntos.Rows[i];
                                this.Series[0].Points.AddXY(fila[colX], fila[numColY]);
                            }
                        }
                        catch
                        {
                            for (int i = 0; i < puntos.Rows.Count; i++)
                            {
                                DataRow fila = puntos.Rows[i];
                                this.Series[0].Points.AddXY(fila[colX], fila[colY]);
                            }
                        }

                    }

                    // Axes are applied after the points, with the same [0] requirement as the
                    // dictionary overload.
                    this.ChartAreas[0].AxisX.Interval = interX;
                    this.ChartAreas[0].AxisX.Maximum = maxX;
                    this.ChartAreas[0].AxisX.Minimum = minX;
                    this.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.Black;

                    this.ChartAreas[0].AxisY.Interval = interY;
                    this.ChartAreas[0].AxisY.Maximum = maxY;
                    this.ChartAreas[0].AxisY.Minimum = minY;
                    this.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Black;

                    this.Series[0].ChartType = tipo;

                    this.Series[0]["PointWidth"] = "0.3";

                    //Ocultamos las etiquetas internas de la gráfica.
                    this.Series[0].IsVisibleInLegend = false;

                    if (esCilindrica)
                    {
                        this.Series[0]["DrawingStyle"] = "Cylinder";
                    }
                }
                else
                {
                    reset();
                }

            }
            catch (Exception e)
            {
                // Any failure the fallbacks do not absorb, such as an unknown column name, goes to
                // the container's error handler instead of propagating.
                Aplicacion.BuscarContenedorPrincipal(this).creaManejadorErrores(e);
            }
        }

        /// <summary>
        /// Retorna el objeto SqlParameter para el envio a la base de datos.
        /// </summary>
        public SqlParameter getParametro()
        {
            // The chart sends no stored-procedure parameter.
            return null;
        }

        /// <summary>
        /// Carga el control con el objeto que viene como parámetro.
        /// </summary>
        public void setValor(object valor)
        {
            // A value that is not a DataTable throws on this cast. A null value throws at Rows
            // below, outside dibujarGrafica's null check and error handler.
            DataTable puntos = (DataTable)valor;

            // MaximoX is one more than the row count, so 5 rows give 6. The other axis settings
            // come from the designer properties.
            this.maximoX = Convert.ToDouble(puntos.Rows.Count + 1);

            this.dibujarGrafica(puntos, columnaX, columnaY, intervaloX, maximoX, minimoX, intervaloY,
                maximoY, minimoY, tipoSerie, anchoBarra, cilindrica);
        }

        /// <summary>
        /// Pone el control en un estado inicial. Es decir, pone vacía la grafica.
        /// </summary>
        public void reset()
        {
            // Only points are removed. Axis ranges, chart type and custom properties stay as they
            // were.
            this.Series[0].Points.Clear();
        }

        /// <summary>
        /// Pone el control en un estado inicial. Es decir, pone vacía la grafica.
        /// </summary>
        public void resetAll()
        {
            this.reset();
        }

        /// <summary>
        /// Muestra una gráfica por Defecto cuando la gráfica pueda quedar vacia.
        /// </summary>
        public void mostrarGraficaDefault()
        {

            // Requires a parent whose form is a zForm. Otherwise this throws before anything is
            // changed.
            zForm formulario = (zForm)this.Parent.FindForm();

            this.Series[0].Points.Clear();

            // Fixed placeholder ranges are used: X from 0 to 4 and Y from 0 to 3, in steps of 1.
            this.ChartAreas[0].AxisX.Interval = 1;
            this.ChartAreas[0].AxisX.Maximum = 4;
            this.ChartAreas[0].AxisX.Minimum = 0;
            // Labels take the form's back color so the placeholder grid shows no numbers.
            this.ChartAreas[0].AxisX.LabelStyle.ForeColor = formulario.BackColor;

            this.ChartAreas[0].AxisY.Interval = 1;
            this.ChartAreas[0].AxisY.Maximum = 3;
            this.ChartAreas[0].AxisY.Minimum = 0;
            this.ChartAreas[0].AxisY.LabelStyle.ForeColor = formulario.BackColor;

            //Ocultamos las etiquetas internas de la gráfica.
            this.Series[0].IsVisibleInLegend = false;

            // A single point at the origin keeps the series from being empty. The chart type is
            // left as it was.
            this.Series[0].Points.AddXY(0d, 0d);
        }

        #endregion


        #region  Validación y Foco

        /// <summary>
        /// Realizara la validación necesaria de este control solo si el control contiene validación.
        /// </summary>
        public bool validar()
        {
            return true;
        }

        /// <summary>
        /// Realizara la validación del Tipo de Dato necesaria de este control solo si este campo
        /// es enviado SQL.
        /// </summary>
        public bool validarTipoDatoSQL()
        {
            return true;
        }

        /// <summary>
        /// Pone en estado de enfoque al control en el formulario.
        /// </summary>
        public void setFoco()
        {
            this.Focus();
        } 

        #endregion


        /// <summary>
        /// Libera los recursos que esten siendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// El cuerpo de este método son las inicializaciones propias del control y se almacenan en este.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // zGrafico
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Size = new System.Drawing.Size(300, 200);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
