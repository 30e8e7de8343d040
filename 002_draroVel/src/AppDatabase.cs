/*
 * Runs stored procedures against one process-wide connection string kept in static fields, which
 * the setters overwrite and the static helpers read on each call. The ZeusFW_Global_Method
 * overloads build a new AppDatabase on the saved connection and add a type suffix to parameter
 * names with FormatParametros. A SqlParameter array is then flattened into alternating name and
 * value entries; when that fails, the array is passed on as it is. The three-argument overload
 * also runs the procedure and returns the output dictionary as a one-row DataSet through getDs.
 * SaveConnection must run before these helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Arquitectura.Framework.Data;

namespace draroVel
{
    public class AppDatabase : ISqlDatabase
    {

        /// <summary>
        /// Shared by every instance and every static call, so the last SaveConnection decides which
        /// database all later helper calls use.
        /// </summary>
        protected static string con;
        protected static string conSecurity = string.Empty;
        protected static string currentConnectionNode;
        /// <summary>
        /// Set to DateTime.Now, which is local time, at the start of every procedure helper in this
        /// class, before any step that can fail.
        /// </summary>
        public static DateTime dtUltimaEjecucion {get;set;}

        
        /// <summary>
        /// Constructor del AppDatabase.
        /// </summary>
        public AppDatabase(string ConnectionString)
        {
            this.ConnectionString = ConnectionString;
            this.Trace = new SqlTrace();
        }

        /// <summary>
        /// Although this is an instance method, it writes the static field, so it switches the
        /// connection for every later static helper call and not only for this object.
        /// </summary>
        public void SaveConnection()
        {
            AppDatabase.con = this.ConnectionString;

        }

        public static void SaveConnection(string ConnectionString)
        {
            AppDatabase.con = ConnectionString;
        }

        public void SaveConnectionNode(string ConnectionNode)
        {
            AppDatabase.currentConnectionNode = ConnectionNode;
        }

        public static string getConnection()
        {
            return AppDatabase.con;
        }

        public static string getConnectionNode()
        {
            return AppDatabase.currentConnectionNode;
        }

        public void SaveSecurityConnection(string SecurityConnectionString)
        {
            AppDatabase.conSecurity = SecurityConnectionString;
        }

        public static string getSecurityConnection()
        {
            return AppDatabase.conSecurity;
        }

        /// <summary>
        /// Mètodo estatico que prepara la ejecución del procedimiento almacenado indicado con sus parámetros.
        /// </summary>
        public static SqlProcedure ZeusFW_Global_Method(string storedProcedure, params object[] parameters)
        {
            dtUltimaEjecucion = DateTime.Now;
            AppDatabase objByteDb = new AppDatabase(AppDatabase.con);
            parameters = FormatParametros(parameters);
            // The array is twice the input length because each SqlParameter becomes two entries,
            // its name followed by its value.
            object[] dataParams = new object[parameters.Length * 2];
            try
            {
                //Ajuste de los parametros
                for (int index = 0; index < dataParams.Length; index++)
                {
                    // The foreach moves index forward by two for each parameter, so the outer for
                    // loop runs only once. With 3 parameters, index ends at 6 and the outer ++
                    // makes it 7, which ends the loop at length 6. If the items are plain names
                    // and values rather than SqlParameter objects, the cast throws
                    // InvalidCastException and control moves to the catch.
                    foreach (SqlParameter pd in parameters)
                    {
                        dataParams.SetValue(pd.ParameterName, index);
                        dataParams.SetValue(pd.Value, index + 1);
                        index += 2;
                    }
                }
                return new SqlProcedure(objByteDb, storedProcedure, dataParams);
            }
            catch
            {
                // This is the path for arrays already laid out as name, value, name, value. They
                // are passed on with names in the form FormatParametros gave them.
                return new SqlProcedure(objByteDb, storedProcedure, parameters);
            }

        }

        /// <summary>
        /// Mètodo estatico que ejecuta el procedimiento almacenado indicado y devuelve sus parámetros de salida.
        /// </summary>
        public static System.Data.DataSet ZeusFW_Global_Method(string storedProcedure, object[] parameters, object[] parametersout)
        {
            dtUltimaEjecucion = DateTime.Now;
            AppDatabase objByteDb = new AppDatabase(AppDatabase.con);
            parameters = FormatParametros(parameters);
            parametersout = FormatParametros(parametersout);
            object[] dataParams = new object[parameters.Length * 2];
            Dictionary<string, object> Dic = new Dictionary<string, object>();
            bool ajustados = false;

            // parametersout must alternate name and value. An odd length throws
            // IndexOutOfRangeException and a repeated name throws from Dictionary.Add, both before
            // the try. Output names get the same type suffix, so the keys look like "@x:varchar".
            for (int index = 0; index < parametersout.Length;index=(index+2))
            {
                Dic.Add(parametersout[index].ToString(),parametersout[index+1]);
            }

            try
            {
                //Ajuste de los parametros
                for (int index = 0; index < dataParams.Length; index++)
                {
                    foreach (SqlParameter pd in parameters)
                    {
                        dataParams.SetValue(pd.ParameterName, index);
                        dataParams.SetValue(pd.Value, index + 1);
                        index += 2;
                    }
                }
                // Marks that flattening succeeded. A later failure from GetScalar is then rethrown
                // instead of being retried with the raw array.
                ajustados = true;
                // Dic is passed by reference, and whatever it holds after this call is what getDs
                // turns into the result.
                new SqlProcedure(objByteDb, storedProcedure, dataParams).GetScalar(ref Dic);
                return getDs(Dic);
            }
            catch
            {
                if (ajustados) throw;
                new SqlProcedure(objByteDb, storedProcedure, parameters).GetScalar(ref Dic);
                return getDs(Dic);
            }

           
        }

        /// <summary>
        /// Builds one table named Table, with one column per dictionary key in enumeration order
        /// and a single row holding the values. An empty dictionary gives a table with no columns
        /// and one empty row.
        /// </summary>
        private static DataSet getDs(Dictionary<string, object> oDic)
        {
            DataSet oExit = new DataSet();
            DataTable DTable = new DataTable("Table");
            DataColumn DCol;
            DataRow Drow;

            foreach (KeyValuePair<string, object> value in oDic)
            {
                DCol = new DataColumn();
                DCol.ColumnName = value.Key;
                DTable.Columns.Add(DCol);
            }

            Drow = DTable.NewRow();

            foreach (KeyValuePair<string, object> value in oDic)
            {
                Drow[value.Key] = value.Value;
            }

            DTable.Rows.Add(Drow);
            oExit.Tables.Add(DTable);
            return oExit;

        }

        private static object[] FormatParametros(object[] parameters)
        {
            // The check compares the runtime type name, so an object[] that merely holds
            // SqlParameter items takes the else branch.
            if (parameters.GetType().ToString() == "System.Data.SqlClient.SqlParameter[]")
            {
                foreach (SqlParameter pd in parameters)
                {
                    pd.ParameterName = pd.ParameterName.Contains(":") == false ? string.Format("{0}:{1}", pd.ParameterName, "varchar") : pd.ParameterName;
                }
            }
            else
            {
                for (int index = 0; index < parameters.Length; index = index + 2)
                {
                    parameters[index] = parameters[index].ToString().Contains(":") == false ? string.Format("{0}:{1}", parameters[index], "varchar") : parameters[index];
                }
            }

            return parameters;
        }

        /// <summary>
        /// Mètodo estatico que determina los parámetros del procedimiento de validación de usuarios.
        /// </summary>
        /// <param name="ds_login"></param>
        /// <param name="ds_password"></param>
        public SqlProcedure ZeusFW_Users_Login_Validate(object ds_login, object ds_password)
        {
            dtUltimaEjecucion = DateTime.Now;
            // These names already carry type and size after colons. The call goes directly to
            // SqlProcedure, without FormatParametros.
            return new SqlProcedure(this, "ZeusFW_Validacion_Login_Usuario", "@ds_login:varchar:50", ds_login, "@ds_password:varchar:40", ds_password);
        }
        /// <summary>
        /// Mètodo estatico que determina los parámetros del procedimiento de validación de usuarios.
        /// </summary>
        /// <param name="ds_login"></param>
        /// <param name="ds_password"></param>
        public SqlProcedure ZeusFW_Users_Login_ValidateZIM(object ds_login, object ds_password, string bt_Zim)
        {
            dtUltimaEjecucion = DateTime.Now;
            // Runs the same procedure as ZeusFW_Users_Login_Validate with one extra bit parameter,
            // which is passed as the given string.
            return new SqlProcedure(this, "ZeusFW_Validacion_Login_Usuario", "@ds_login:varchar:50", ds_login, "@ds_password:varchar:40", ds_password, "@bt_Zim:bit", bt_Zim);
        }


    }

    
}
