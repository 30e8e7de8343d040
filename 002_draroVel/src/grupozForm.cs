/*
 * Describes a form group that can be edited in the designer: its name, type, stored procedure or
 * report code, and a DataSet holding its data. getValorGrupo looks up a value in that DataSet. It
 * accepts table and column each either as a 1-based number or as a name, plus a 1-based row number
 * where zero or less means the column or table itself rather than a cell. Lookups that fail inside
 * its outer try return null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace draroVel
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class grupozForm
    {
        [Category("ZReporte")]
        [Description("Especifica el código del reporte previamente parametrizado en la base de datos.")]
        public string CodigoReporte
        {
            get { return codigoReporte; }
            set { codigoReporte = value; }
        }

        [Category("ZGrupo")]
        [Description("Especifica el tipo de grupo al que pertence.")]
        public TipoGrupo TipoGrupo
        {
            get { return tipoGrupo; }
            set { tipoGrupo = value; }
        }
        [Category("ZPropiedades")]
        [Description("Nombre del Grupo.")]
        public string NombreGrupo
        {
            get { return nombreGrupo; }
            set { nombreGrupo = value; }
        }

        [Category("ZPropiedades")]
        [Description("Stored Procedure asociado al grupo.")]
        public string StoredProcedure
        {
            get { return storedProcedure; }
            set { storedProcedure = value; }
        }

        [Category("ZPropiedades")]
        [Description("Indica si maneja la opción de operación.")]
        public bool ActivarOper
        {
            get { return habilitarOper; }
            set { habilitarOper = value; }
        }

        
        string nombreGrupo;
        string storedProcedure;
        public DataSet dataSet;
        private bool habilitarOper = true;
        public TipoImpresionReporte TipoImpresionReporte;
        string codigoReporte = string.Empty;
        TipoGrupo tipoGrupo;


        /// <summary>
        /// Example: tabla 1, columna 2, fila 3 returns Tables[0].Rows[2][1]. tabla "Datos", columna
        /// "Total", fila 0 returns the Total column of table Datos.
        /// </summary>
        public object getValorGrupo(object tabla, object columna, int fila)
        {
            object obj;

            // dataSet must be set before the call; if it is null, this line throws outside the
            // try.
            if (dataSet.Tables.Count > 0)
            {

                try{
                    obj = null;
                    try
                    {
                      int x0=int.Parse(tabla.ToString());
                      x0 = x0 - 1;
                        try
                        {
                            int y0 = int.Parse(columna.ToString());
                            // A column number of zero or less returns the whole numbered table.
                            if (y0 > 0)
                            {
                                y0 = y0 -1;
                                if (fila > 0)
                                {
                                    obj = dataSet.Tables[x0].Rows[fila - 1][y0];
                                }
                                else
                                    obj = dataSet.Tables[x0].Columns[y0];
                            }
                            else
                                obj = dataSet.Tables[x0];
                        }
                        catch(Exception Ex)
                        {
                            // Reached when the column is not a number, and also when the numeric
                            // lookup above fails, such as an index out of range. The column text
                            // is then tried as a name.
                            string y1 = columna.ToString();
                            if (fila > 0)
                            {
                                fila = fila - 1;
                                obj = dataSet.Tables[x0].Rows[fila][y1];
                            }
                            else
                                obj = dataSet.Tables[x0].Columns[y1];
                        }
                    }
                    catch(Exception Ex)
                    {
                        // Reached when the table is not a number, and also when both
                        // numbered-table paths fail. The table text is then tried as a name.
                        string x0 = tabla.ToString();
                        try
                        {
                            // In this named-table branch, a column number of zero or less returns
                            // the whole DataSet rather than the named table.
                            int y0 = int.Parse(columna.ToString());
                            if (y0 > 0)
                            {
                                y0 = y0 - 1;
                                if (fila > 0)
                                {
                                    obj = dataSet.Tables[x0].Rows[fila - 1][y0];
                                }
                                else
                                    obj = dataSet.Tables[x0].Columns[y0];
                            }
                            else
                                obj = dataSet;
                        }
                        catch (Exception ex)
                        {
                            string y1 = columna.ToString();
                            if (fila > 0)
                            {
                                fila = fila - 1;
                                obj = dataSet.Tables[x0].Rows[fila][y1];
                            }
                            else
                                obj = dataSet.Tables[x0].Columns[y1];
                        }
                    }

                   
                    return obj;
                }
                catch(Exception Ex)
                {
                    // Any failure that gets past the fallbacks, such as an unknown table name,
                    // gives null.
                    return null;
                }
				
			}
            else
                return null;
        }
    }
}
