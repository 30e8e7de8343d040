/*
 * Helpers that run commands on a caller-supplied SqlConnection and stream results back to the SQL
 * Server client through SqlContext.Pipe. Each streaming method builds one SqlDataRecord whose
 * columns are all varchar(max). It then calls SendResultsStart, one SendResultsRow per row reusing
 * that record, and SendResultsEnd, in that order. Values are sent as their ToString text, so every
 * type becomes a string and database nulls become empty strings. The table and data-set variants
 * report their own errors as a one-column Error result set; the command helpers let exceptions
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

namespace RenriTo
{
    class PublicFunctions
    {
        /// <summary>
        /// Sends a single row in a single column. An empty or null result becomes a fixed no-data
        /// message, and an empty or null column name falls back to a default name.
        /// </summary>
        public static void SendDataTableOverPipe(string result, String ColumName)
        {
            String Text = string.Empty;
            String Colum = string.Empty;
            Text = string.IsNullOrEmpty(result) ? "No Existen Datos Para Mostrar" : result;
            Colum = string.IsNullOrEmpty(ColumName) ? "ColumnaResultado" : ColumName;
            DataTable tbl = new DataTable();
            tbl.Columns.Add(Colum);
            tbl.Rows.Add(new object[] { Text });
            List<SqlMetaData> mds = new List<SqlMetaData>(tbl.Columns.Count);

            foreach (DataColumn column in tbl.Columns) //Create metadata from data table column definition
            {
                // Length -1 makes every column varchar(max), whatever the DataColumn type.
                SqlMetaData md = new SqlMetaData(column.ColumnName,SqlDbType.VarChar, -1);
                mds.Add(md);
            }

            SqlDataRecord sqlRow = new SqlDataRecord(mds.ToArray());

            // Opens the result set with the record's column metadata. The same record object is
            // then refilled and sent for each row, and SendResultsEnd closes the set.
            SqlContext.Pipe.SendResultsStart(sqlRow);

            foreach (DataRow dr in tbl.Rows)
            {
                for (int i = 0; i < tbl.Columns.Count; i++)
                {
                    sqlRow.SetString(i, dr[i].ToString());
                }

                SqlContext.Pipe.SendResultsRow(sqlRow);
            }

            SqlContext.Pipe.SendResultsEnd();
        }

        /// <summary>
        /// A null table yields a one-row Error result set instead of an exception. Any exception,
        /// including one raised while streaming rows, is reported the same way.
        /// </summary>
        public static void SendDataTableOverPipe(DataTable tbl)
        {
            try
            {
                if (tbl != null)
                {
                    List<SqlMetaData> mds = new List<SqlMetaData>(tbl.Columns.Count);

                    foreach (DataColumn column in tbl.Columns) //Create metadata from data table column definition
                    {
                        SqlMetaData md = new SqlMetaData(column.ColumnName, SqlDbType.VarChar, -1);
                        mds.Add(md);
                    }

                    SqlDataRecord sqlRow = new SqlDataRecord(mds.ToArray());

                    SqlContext.Pipe.SendResultsStart(sqlRow);

                    foreach (DataRow dr in tbl.Rows)
                    {
                        for (int i = 0; i < tbl.Columns.Count; i++)
                        {
                            sqlRow.SetString(i, dr[i].ToString());
                        }

                        SqlContext.Pipe.SendResultsRow(sqlRow);
                    }

                    SqlContext.Pipe.SendResultsEnd();
                }
                else
                {
                    PublicFunctions.SendDataTableOverPipe("La tabla no puede ser NULL", "Error");
                }
            }
            catch (Exception e)
            {
                PublicFunctions.SendDataTableOverPipe(e.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Emits one result set per table, in Tables order. A null ds makes the Tables access
        /// throw, which ends in the Error result set.
        /// </summary>
        public static void SendDataTableOverPipe(DataSet ds)
        {
            try
            {
                for (int k = 0; k < ds.Tables.Count; k++)
                {
                    DataTable tbl = ds.Tables[k];
                    if (tbl != null)
                    {
                        List<SqlMetaData> mds = new List<SqlMetaData>(tbl.Columns.Count);

                        foreach (DataColumn column in tbl.Columns) //Create metadata from data table column definition
                        {
                            SqlMetaData md = new SqlMetaData(column.ColumnName, SqlDbType.VarChar, -1);
                            mds.Add(md);
                        }

                        SqlDataRecord sqlRow = new SqlDataRecord(mds.ToArray());

                        SqlContext.Pipe.SendResultsStart(sqlRow);

                        foreach (DataRow dr in tbl.Rows)
                        {
                            for (int i = 0; i < tbl.Columns.Count; i++)
                            {
                                sqlRow.SetString(i, dr[i].ToString());
                            }

                            SqlContext.Pipe.SendResultsRow(sqlRow);
                        }

                        SqlContext.Pipe.SendResultsEnd();
                    }
                    else
                    {
                        PublicFunctions.SendDataTableOverPipe("La tabla no puede ser NULL", "Error");
                    }
                }
            }
            catch (Exception e)
            {
                PublicFunctions.SendDataTableOverPipe(e.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// The connection must already be open, since ExecuteNonQuery does not open it. The
        /// affected-row count is discarded.
        /// </summary>
        public static void ExecuteNonQuery(SqlConnection con, string query, CommandType cmdType)
        {
            if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");
            if (string.IsNullOrEmpty(cmdType.ToString()))
                throw new ArgumentNullException("cmdType");

            SqlCommand comando = new SqlCommand();
            comando.Connection = con;
            comando.CommandText = query;
            comando.CommandType = cmdType;
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Each SqlParameter is added to this command's collection. A parameter already held by
        /// another command's collection makes Add throw, so callers need fresh parameter objects
        /// for each call.
        /// </summary>
        public static void ExecuteNonQuery(SqlConnection con, string query, CommandType cmdType, List<SqlParameter> parametros)
        {
            if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");
            if (string.IsNullOrEmpty(cmdType.ToString()))
                throw new ArgumentNullException("cmdType");

            SqlCommand comando = new SqlCommand();
            comando.Connection = con;
            comando.CommandText = query;
            comando.CommandType = cmdType;

            if (parametros != null)
            {
                foreach (SqlParameter param in parametros)
                {
                    comando.Parameters.Add(param);
                }
            }

            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// SqlDataAdapter.Fill opens a closed connection and closes it again, so unlike the execute
        /// helpers this works with a closed connection. Every result set of the query becomes a
        /// table and is streamed back.
        /// </summary>
        public static void ExecuteData(SqlConnection con, string query, CommandType cmdType, List<SqlParameter> parametros)
        {
            if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");
            if (string.IsNullOrEmpty(cmdType.ToString()))
                throw new ArgumentNullException("cmdType");

            SqlCommand comando = new SqlCommand();
            comando.Connection = con;
            comando.CommandText = query;
            comando.CommandType = cmdType;

            if (parametros != null)
            {
                foreach (SqlParameter param in parametros)
                {
                    comando.Parameters.Add(param);
                }
            }

            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(comando);
            sda.Fill(ds);

            SendDataTableOverPipe(ds);
        }

        /// <summary>
        /// Only the first result set is streamed; any further result sets from the query are filled
        /// but not sent.
        /// </summary>
        public static void ExecuteData(SqlConnection con, string query, CommandType cmdType)
        {
                if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");
            if (string.IsNullOrEmpty(cmdType.ToString()))
                throw new ArgumentNullException("cmdType");

            SqlCommand comando = new SqlCommand();
            comando.Connection = con;
            comando.CommandText = query;
            comando.CommandType = cmdType;

            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(comando);
            sda.Fill(ds);

            SendDataTableOverPipe(ds.Tables[0]);
        }

        /// <summary>
        /// Uses the same command setup as ExecuteData but returns the filled DataSet to the caller
        /// instead of streaming it.
        /// </summary>
        public static DataSet getData(SqlConnection con, string query, CommandType cmdType, List<SqlParameter> parametros)
        {
            if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");
            if (string.IsNullOrEmpty(cmdType.ToString()))
                throw new ArgumentNullException("cmdType");

            SqlCommand comando = new SqlCommand();
            comando.Connection = con;
            comando.CommandText = query;
            comando.CommandType = cmdType;

            if (parametros != null)
            {
                foreach (SqlParameter param in parametros)
                {
                    comando.Parameters.Add(param);
                }
            }

            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(comando);
            sda.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Returns the first column of the first row: null when the query returns no rows, and
        /// DBNull.Value when that cell is SQL NULL.
        /// </summary>
        public static object ExecuteScalar(SqlConnection con, string query, CommandType cmdType)
        {
            if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");
            if (string.IsNullOrEmpty(cmdType.ToString()))
                throw new ArgumentNullException("cmdType");

            SqlCommand comando = new SqlCommand();
            comando.Connection = con;
            comando.CommandText = query;
            comando.CommandType = cmdType;
            return comando.ExecuteScalar();
        }

        /// <summary>
        /// Parameterized form of ExecuteScalar, with the same open-connection requirement and
        /// single-use parameter rule as the ExecuteNonQuery overload.
        /// </summary>
        public static object ExecuteScalar(SqlConnection con, string query, CommandType cmdType, List<SqlParameter> parametros)
        {
            if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");
            if (string.IsNullOrEmpty(cmdType.ToString()))
                throw new ArgumentNullException("cmdType");

            SqlCommand comando = new SqlCommand();
            comando.Connection = con;
            comando.CommandText = query;
            comando.CommandType = cmdType;

            if (parametros != null)
            {
                foreach (SqlParameter param in parametros)
                {
                    comando.Parameters.Add(param);
                }
            }

            return comando.ExecuteScalar();
        }
    }
}
