/*
 * Wraps one SQL Server database for the application and keeps its connection strings and node name
 * in static fields that every instance shares. The static ZeusFW_Global_Method overloads build a
 * fresh AppDatabase from the saved connection string. So SaveConnection must run before them. They
 * tag parameter names with a type suffix and flatten SqlParameter arrays into alternating
 * name/value pairs before calling SqlProcedure. The output overload turns the output values into a
 * one-row DataSet. Every call that runs a procedure stamps dtUltimaEjecucion with the current
 * time.
 */
using Arquitectura.Framework.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

public class AppDatabase : ISqlDatabase
{

    #region Constructor

    public AppDatabase(string ConnectionString)
    {
        base.ConnectionString = ConnectionString;
        Trace = new SqlTrace();
    }

    #endregion

    /// <summary>
    /// Shared by every instance and set to DateTime.Now each time a procedure is run through this
    /// class, so it holds the time of the latest call.
    /// </summary>
    public static DateTime dtUltimaEjecucion { get; set; }

    #region Metodos Variables de Usuario

    public void SaveConnection()
    {
        con = ConnectionString;
    }

    public static void SaveConnection(string ConnectionString)
    {
        con = ConnectionString;
    }

    public void SaveConnectionNode(string ConnectionNode)
    {
        currentConnectionNode = ConnectionNode;
    }


    #endregion
    /// <summary>
    /// Static, so a connection string saved through any instance or the static overload is the one
    /// that every later ZeusFW_Global_Method call uses.
    /// </summary>
    protected static string con;
    protected static string conSecurity = string.Empty;

    protected static string currentConnectionNode;

    public static string getConnection()
    {
        return con;
    }

    public static string getConnectionNode()
    {
        return currentConnectionNode;
    }

    public void SaveSecurityConnection(string SecurityConnectionString)
    {
        conSecurity = SecurityConnectionString;
    }

    public static string getSecurityConnection()
    {
        return conSecurity;
    }

    public override SqlProcedure DB_Procedure_Execute(object ds_name_procedure, params object[] Parameters)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Ejecuta procedimientos almacenados, recibe 2 parametros, el primero es el nombre del procedimiento dentro de a aplicacion y 
    /// el segundo es una lista de parámetros de entrada.
    /// </summary>
    public static SqlProcedure ZeusFW_Global_Method(string storedProcedure, object[] parameters)
    {
        dtUltimaEjecucion = DateTime.Now;
        AppDatabase appDb = new AppDatabase(con);

        //Construyendo los parámetros para evitar errores en el modeling de los datos
        parameters = FormatParametros(parameters);

        // Two slots per parameter, so three SqlParameters give a six-element array of name, value,
        // name, value, name, value.
        object[] oParameter = new object[parameters.Length * 2];
        try
        {


            for (int x = 0; x < oParameter.Length; x++)
            {
                // Casting each element to SqlParameter throws when the caller passed plain
                // name/value pairs. The catch then passes that already paired array through
                // unchanged.
                foreach (SqlParameter oSqlParameter in parameters)
                {
                    // With two parameters, the names go to indexes 0 and 2 and the values to 1 and
                    // 3. x ends at 4, then the for increment makes it 5, which ends the outer
                    // loop.
                    oParameter.SetValue(oSqlParameter.ParameterName, x);
                    oParameter.SetValue(oSqlParameter.Value, x + 1);
                    x += 2;
                }
            }

            return new SqlProcedure(appDb, storedProcedure, oParameter);
        }
        catch
        {
            return new SqlProcedure(appDb, storedProcedure, parameters);
        }
    }    

    /// <summary>
    /// Método para usar parámetros de salida
    /// </summary>
    public static System.Data.DataSet ZeusFW_Global_Method(string storedProcedure, object[] parameters, object[] parametersout)
    {
        dtUltimaEjecucion = DateTime.Now;
        AppDatabase appDb = new AppDatabase(con);

        //Construyendo los parámetros para evitar errores en el modeling de los datos
        parameters = FormatParametros(parameters);
        // parametersout is expected as name/value pairs. Names are at even indexes and get the
        // same type suffix.
        parametersout = FormatParametros(parametersout);
        object[] oParameter = new object[parameters.Length * 2];

        Dictionary<string, object> oDic = new Dictionary<string, object>();

        for (int i = 0; i < parametersout.Length; i += 2)
        {
            // Dictionary.Add throws on a repeated output name. The key order fixes the column
            // order of the returned table.
            oDic.Add(parametersout[i].ToString(), parametersout[i + 1]);
        }


        try
        {

            for (int x = 0; x < oParameter.Length; x++)
            {
                foreach (SqlParameter oSqlParameter in parameters)
                {
                    oParameter.SetValue(oSqlParameter.ParameterName, x);
                    oParameter.SetValue(oSqlParameter.Value, x + 1);
                    x += 2;
                }
            }

            parameters = oParameter;
        }
        catch
        {
        }

        // The dictionary goes by reference, and getDs reads it back after the call.
        var result = new SqlProcedure(appDb, storedProcedure, parameters).GetScalar(ref oDic);
        return getDs(oDic);
    }

    /// <summary>
    /// Builds a DataSet with one table named "Table". It has a column for each dictionary key and a
    /// single row holding the matching values.
    /// </summary>
    private static System.Data.DataSet getDs(Dictionary<string, object> oDic)
    {
        System.Data.DataSet ds = new System.Data.DataSet();

        System.Data.DataTable dt = new System.Data.DataTable("Table");

        System.Data.DataColumn dc;
        System.Data.DataRow row;

        foreach (KeyValuePair<string, object> item in oDic)
        {
            dc = new System.Data.DataColumn();
            dc.ColumnName = item.Key;
            dt.Columns.Add(dc);
        }

        row = dt.NewRow();
        foreach (KeyValuePair<string, object> item in oDic)
        {
            row[item.Key] = item.Value;
        }
        dt.Rows.Add(row);

        ds.Tables.Add(dt);

        return ds;
    }

    private static object[] FormatParametros(object[] parameters)
    {
        switch (parameters.GetType().ToString())
        {
            // Only an array whose runtime type is SqlParameter[] takes this branch. Any other
            // array is treated as pairs with names at even indexes.
            case "System.Data.SqlClient.SqlParameter[]":
                foreach (SqlParameter oSqlParameter in parameters)
                {
                    oSqlParameter.ParameterName = (!oSqlParameter.ParameterName.Contains(":")) ? string.Format("{0}:{1}", oSqlParameter.ParameterName, "varchar") : oSqlParameter.ParameterName;
                }
                break;
            default:
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    parameters[i] = (!parameters[i].ToString().Contains(":")) ? string.Format("{0}:{1}", parameters[i], "varchar") : parameters[i];
                }
                break;
        }

        return parameters;
    }

    #region propiedades de Seguridad

    /// <summary>
    /// Funcion que retorna Resultado de la Validación del Usuario 
    /// </summary>
    public SqlProcedure ZeusFW_Users_Login_Validate(object ds_login, object ds_password)
    {
        dtUltimaEjecucion = DateTime.Now;
        // The names already carry a type and length, so they are not sent through
        // FormatParametros.
        return new SqlProcedure(this, "ZeusFW_Validacion_Login_Usuario", new object[] { "@ds_login:varchar:50", ds_login
                ,"@ds_password:varchar:40", ds_password });
    }

    public SqlProcedure ZeusFW_Users_Login_ValidateZIM(object ds_login, object ds_password, string bt_Zim)
    {
        dtUltimaEjecucion = DateTime.Now;
        // This calls the same procedure as ZeusFW_Users_Login_Validate, with an extra bit
        // parameter for the ZIM flag.
        return new SqlProcedure(this, "ZeusFW_Validacion_Login_Usuario", new object[] { "@ds_login:varchar:50", ds_login
                ,"@ds_password:varchar:40", ds_password, "@bt_Zim:bit", bt_Zim });
    }

    #endregion
}
