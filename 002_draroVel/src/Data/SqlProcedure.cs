/*
 * Builds a stored-procedure call from name/value pairs and hands it to an ISqlDatabase, together
 * with a callback that turns the prepared SqlCommand into the result. GetToData fills a DataSet,
 * and GetRow reads the first row of it. GetScalar and Run return the results of ExecuteScalar and
 * ExecuteNonQuery. The overload of GetScalar that takes a dictionary adds InputOutput parameters
 * to Parametros for one call and removes them again once the call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Arquitectura.Framework.Data
{
    /// <summary>
    /// Un procedimiento almacenado con sus parámetros, dados como pares nombre/valor. El nombre
    /// es "@nombre", "@nombre:tipo" o "@nombre:tipo:longitud" (la arroba es opcional).
    /// </summary>
    public class SqlProcedure
    {
        private ISqlDatabase database;
        public string Nombre;
        public List<SqlParameter> Parametros = new List<SqlParameter>();

        public SqlProcedure(ISqlDatabase database, string procedimiento, params object[] nameValuePairs)
        {
            this.database = database;
            this.Nombre = procedimiento;
            // Pairs are read two at a time, so a trailing unpaired element is ignored: with 3
            // arguments, one parameter is built and the third value is dropped.
            for (int index = 0; index + 1 < nameValuePairs.Length; index += 2)
            {
                SqlParameter parametro = crearParametro(nameValuePairs[index].ToString());
                // A null value is sent as DBNull.Value.
                parametro.Value = nameValuePairs[index + 1] ?? DBNull.Value;
                // Un bit también llega como texto ("1"/"0", "True"/"False"), que SqlClient no convierte solo.
                if (parametro.SqlDbType == SqlDbType.Bit && parametro.Value is string)
                    parametro.Value = parametro.Value.Equals("1") || ((string)parametro.Value).Equals("True", StringComparison.OrdinalIgnoreCase);
                Parametros.Add(parametro);
            }
        }

        #region Metodos

        private static SqlParameter crearParametro(string definicion)
        {
            // "@op:varchar" gives @op as VarChar, "id:int" gives @id as Int, and
            // "nombre:varchar:50" gives Size 50. The type name is parsed ignoring case; an unknown
            // type name or a non-numeric length throws.
            string[] partes = definicion.Split(':');
            string nombre = partes[0].Trim();
            // A definition with no type defaults to VarChar.
            SqlParameter parametro = new SqlParameter(nombre.StartsWith("@") ? nombre : "@" + nombre, SqlDbType.VarChar);
            if (partes.Length > 1)
                parametro.SqlDbType = (SqlDbType)Enum.Parse(typeof(SqlDbType), partes[1].Trim(), true);
            if (partes.Length > 2)
                parametro.Size = int.Parse(partes[2].Trim());
            return parametro;
        }

        /// <summary>
        /// Ejecuta el procedimiento y devuelve todos sus resultados.
        /// </summary>
        public DataSet GetToData()
        {
            return database.DB_Procedure_Execute<DataSet>(this, llenarDataSet);
        }

        private static DataSet llenarDataSet(SqlCommand comando)
        {
            DataSet ds = new DataSet();
            new SqlDataAdapter(comando).Fill(ds);
            return ds;
        }

        /// <summary>
        /// Devuelve la primera fila del primer resultado como columna/valor (vacío si no hay filas).
        /// </summary>
        public Dictionary<string, object> GetRow()
        {
            Dictionary<string, object> fila = new Dictionary<string, object>();
            DataSet ds = GetToData();
            // If there are no tables or no rows, the dictionary stays empty instead of null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataColumn columna in ds.Tables[0].Columns)
                    fila[columna.ColumnName] = ds.Tables[0].Rows[0][columna];
            }
            return fila;
        }

        public object GetScalar()
        {
            return database.DB_Procedure_Execute<object>(this, ejecutarEscalar);
        }

        private static object ejecutarEscalar(SqlCommand comando)
        {
            return comando.ExecuteScalar();
        }

        /// <summary>
        /// Agrega cada entrada de salida como parámetro OUTPUT (nombre con tipo y longitud) y
        /// devuelve en ella el valor que dejó el procedimiento.
        /// </summary>
        public object GetScalar(ref Dictionary<string, object> salida)
        {
            Dictionary<string, SqlParameter> parametrosSalida = new Dictionary<string, SqlParameter>();
            foreach (KeyValuePair<string, object> par in salida)
            {
                SqlParameter parametro = crearParametro(par.Key);
                parametro.Direction = ParameterDirection.InputOutput;
                parametro.Value = par.Value ?? DBNull.Value;
                // SqlClient rejects an output string parameter whose size is 0; a size of -1 makes
                // it varchar(max).
                if (parametro.Size == 0 && parametro.SqlDbType == SqlDbType.VarChar)
                    parametro.Size = -1;
                // Entries are keyed by the caller's original definition string, so the value
                // written back later lands under the same key.
                parametrosSalida.Add(par.Key, parametro);
                Parametros.Add(parametro);
            }
            object resultado = GetScalar();
            foreach (KeyValuePair<string, SqlParameter> par in parametrosSalida)
            {
                // After execution, each parameter's Value holds what the procedure returned in it.
                salida[par.Key] = par.Value.Value;
                Parametros.Remove(par.Value);
            }
            return resultado;
        }

        public int Run()
        {
            return database.DB_Procedure_Execute<int>(this, ejecutarSinResultado);
        }

        private static int ejecutarSinResultado(SqlCommand comando)
        {
            return comando.ExecuteNonQuery();
        }

        #endregion
    }
}
