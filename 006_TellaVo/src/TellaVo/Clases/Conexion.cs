/*
 * Runs SQL text against one configured SQL Server database, either for its side effects or to read
 * a result set into a DataTable. Each call opens and disposes its own connection, so calls share
 * nothing except the connection string read in the constructor.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace TellaVo.Clases
{
    public class Conexion
    {

        private string ConnectionString { set; get; }

        /// <summary>
        /// When the named entry is absent from configuration, ConnectionStrings returns null and
        /// this constructor throws NullReferenceException.
        /// </summary>
        public Conexion()
        {
            this.ConnectionString = ConfigurationManager.ConnectionStrings["ZenrilinFacturacionElectronica_DB"].ConnectionString;
        }

        public void ExecuteNonQuery(string strQuery)
        {
            // Passes an empty parameter array, so strQuery must not reference any @parameter.
            ExecuteNonQuery(strQuery, new SqlParameter[0]);
        }

        public void ExecuteNonQuery(string strQuery, SqlParameter[] parametros)
        {

            try
            {
                // The using block disposes the connection even when execution throws, so the
                // explicit Close below runs only on success.
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {

                connection.Open();
                SqlCommand cmd = new SqlCommand(strQuery, connection);
                // Tomado el 16-nov-2019 como lección de la especificación del commandTimeOut
                // El valor 0 indica que no hay limite para preparar, ejecutar o exeder el comando de 
                // SQL server. Por eso se debe evitar usar este valor en condiciones normales
                cmd.CommandTimeout = 0;
                // A SqlParameter can belong to only one command's collection, so callers must
                // build a new array for each call.
                cmd.Parameters.AddRange(parametros);
                cmd.ExecuteNonQuery();

                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as ArgumentException carrying only the original
                // message; the original type and stack trace are lost.
                throw new ArgumentException(ex.Message);
            }
        }

        public DataTable ExecuteQuery(string strQuery)
        {
            return ExecuteQuery(strQuery, new SqlParameter[0]);
        }

        public DataTable ExecuteQuery(string strQuery, SqlParameter[] parametros)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {

                connection.Open();
                SqlDataAdapter da;
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = strQuery;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = connection;
                cmd.Parameters.AddRange(parametros);
                da = new SqlDataAdapter(cmd);

                DataSet ds = new DataSet();
                DataTable dt = new DataTable();

                // Fill adds one DataTable per result set the query returns; only the first is
                // handed back.
                da.Fill(ds);

                dt = ds.Tables[0];
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }

                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return dt;
                }
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
    }
}
