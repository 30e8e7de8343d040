/*
 * Builds a SQL Server connection string from separate parts and runs one query per call, returning
 * every result set in a new DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PelreNex.Clases
{
    class Conexion
    {
        string ConexionPrincipal { get; set; }

        public Conexion(string usuario, string password, string servidor, string puerto, string basedatos)
        {
            // servidor and puerto are joined with no separator, so server S and port 1433 would
            // give S1433; a comma, if needed, must already be in one of the two values.
            ConexionPrincipal = string.Format("Data Source={0}{1};Initial Catalog={2};User ID={3};Password={4};Application Name=ZenrilinFacturacionElectronica;", servidor, puerto, basedatos, usuario, password);
        }

        public DataSet retornarQuery(string strQuery, params SqlParameter[] parametros)
        {
            try
            {
                SqlConnection conn = new SqlConnection(ConexionPrincipal);
                conn.Open();
                SqlCommand comm = new SqlCommand(strQuery, conn);
                // Zero removes the command time limit, so a slow stored procedure waits as long as
                // the server takes.
                comm.CommandTimeout = 0;
                comm.Connection = conn;
                comm.CommandText = strQuery;
                // A params call with no arguments passes an empty array; only an explicit null is
                // skipped here.
                if (parametros != null)
                {
                    comm.Parameters.AddRange(parametros);
                }
                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(comm);
                da.Fill(ds);
                conn.Close();
                return ds;
            }
            catch (Exception ex1)
            {
                // Any failure, from opening the connection to filling, reaches the caller as
                // ArgumentException carrying only the original message.
                throw new ArgumentException(ex1.Message);
            }
        }
    }
}
