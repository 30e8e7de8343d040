/*
 * Holds a search query's parameters as public fields, sends them to a named stored procedure and
 * keeps the returned DataSet in dResultado. Callers fill Busqueda, the three parameter, value and
 * operator fields, top and FiltroAdicional, then call ejecutarOperacionSQL with the procedure
 * name. runsqloperation passes every field as a named parameter through
 * AppDatabase.ZeusFW_Global_Method. Errors are shown in a message box and come back as false
 * rather than as exceptions.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace draroVel
{
    public class ClsBusqueda
    {
        #region Declaraciones
        /// <summary>
        /// Set by each ejecutarOperacionSQL call; reset does not clear it.
        /// </summary>
        public string procedure;
        public string Busqueda = "";
        public string Parametro1 = "";
        public string Parametro2 = "";
        public string Parametro3 = "";
        public string ValorParametro1 = "";
        public string ValorParametro2 = "";
        public string ValorParametro3 = "";
        public string Operador1 = "";
        public string Operador2 = "";
        public string Resultado = "";
        public decimal top = 1000;
        public string FiltroAdicional = "";
        /// <summary>
        /// Holds the last successful result; reset keeps it, and a failed call leaves the earlier
        /// DataSet in place because the assignment never happens.
        /// </summary>
        public DataSet dResultado;
        #endregion

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public ClsBusqueda()
        {
            reset();
        }
        /// <summary>
        /// Reestablece los valores de los parametros de la consulta.
        /// </summary>
        public void reset()
        {

            Busqueda = "";
            Parametro1 = "";
            Parametro2 = "";
            Parametro3 = "";
            ValorParametro1 = "";
            ValorParametro2 = "";
            ValorParametro3 = "";
            Operador1 = "";
            Operador2 = "";
            Resultado = "";
            top = 1000;
            FiltroAdicional = "";
        }
        /// <summary>
        /// Ejecuta el procedimiento almacenado de la consulta.
        /// </summary>
        /// <param name="operacion"></param>
        /// <returns></returns>
        public bool ejecutarOperacionSQL(string procedimiento, string operacion)
        {
            procedure = procedimiento;
            try
            {
                // Returns false when runsqloperation has already shown its own error.
                if (runsqloperation(operacion))
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        /// <summary>
        /// Obtiene el Dataset retornado por el procedimiento almacenado.
        /// </summary>
        /// <param name="opcion"></param>
        /// <returns></returns>
        private Boolean runsqloperation(string opcion)
        {
            try
            {
                // Fields go as name/value pairs, e.g. Busqueda as @Busqueda and top as @top, and
                // the converted result replaces dResultado.
                dResultado = AppDatabase.ZeusFW_Global_Method(procedure, "@Busqueda", Busqueda, "@Parametro1", Parametro1, "@Parametro2", Parametro2, "@Parametro3", Parametro3, "@ValorParametro1", ValorParametro1, "@ValorParametro2", ValorParametro2, "@ValorParametro3", ValorParametro3, "@Operador1", Operador1, "@Operador2", Operador2, "@top", top, "@FiltroAdicional", FiltroAdicional).GetToData();
                return true;
            }
            catch (Exception e)
            {
                // The exception is handled here, so the caller gets false without a second
                // message.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

    }
}
