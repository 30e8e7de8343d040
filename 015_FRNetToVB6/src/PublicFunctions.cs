/*
 * Keeps one report connection string in a static field and runs SQL text or stored procedures on a
 * connection the caller supplies. getData and ExecuteNonQuery both build their command through
 * crearComando, which rejects a null connection or an empty query and attaches the caller's
 * parameters. SqlDataAdapter.Fill opens and closes a closed connection by itself, but
 * ExecuteNonQuery needs the caller to have opened it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace FRNetToVB6
{
    /// <summary>
    /// Funciones de acceso a datos compartidas por General y ZReporte: guarda la conexión de los reportes y ejecuta
    /// los procedimientos almacenados del catálogo (ZeusFW_spReportes).
    /// </summary>
    public static class PublicFunctions
    {
        #region "Conexión"

        private static string conexion = string.Empty;

        public static void setConnection(string conexionRpt)
        {
            conexion = conexionRpt;
        }

        public static string getConnection()
        {
            return conexion;
        }

        #endregion

        #region "Ejecución"

        private static SqlCommand crearComando(SqlConnection con, string query, CommandType cmdType, List<SqlParameter> parametros)
        {
            if (con == null)
                throw new ArgumentNullException("con");
            if (string.IsNullOrEmpty(query))
                throw new ArgumentNullException("query");

            SqlCommand comando = new SqlCommand(query, con);
            comando.CommandType = cmdType;
            if (parametros != null)
            {
                comando.Parameters.AddRange(parametros.ToArray());
            }
            return comando;
        }

        public static DataSet getData(SqlConnection con, string query, CommandType cmdType, List<SqlParameter> parametros)
        {
            DataSet ds = new DataSet();
            using (SqlCommand comando = crearComando(con, query, cmdType, parametros))
            {
                new SqlDataAdapter(comando).Fill(ds);
                // Clearing detaches the caller's SqlParameter objects from this command, so the
                // same list can be passed again; a parameter that still belongs to another
                // command's collection is rejected with an ArgumentException.
                comando.Parameters.Clear();
            }
            return ds;
        }

        public static void ExecuteNonQuery(SqlConnection con, string query, CommandType cmdType, List<SqlParameter> parametros)
        {
            using (SqlCommand comando = crearComando(con, query, cmdType, parametros))
            {
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
            }
        }

        #endregion
    }
}
