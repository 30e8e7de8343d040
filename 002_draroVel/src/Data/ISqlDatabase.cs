using System;
using System.Data;
using System.Data.SqlClient;

namespace Arquitectura.Framework.Data
{
    /// <summary>
    /// Base de las clases de acceso a datos: guarda la cadena de conexión y la traza, y ejecuta
    /// los procedimientos almacenados que arma SqlProcedure.
    /// </summary>
    public abstract class ISqlDatabase
    {
        public string ConnectionString { get; set; }
        public SqlTrace Trace { get; set; }

        /// <summary>
        /// Abre la conexión, arma el comando del procedimiento con sus parámetros y entrega el
        /// comando a ejecutar; anota la ejecución en la traza.
        /// </summary>
        public virtual T DB_Procedure_Execute<T>(SqlProcedure procedimiento, Func<SqlCommand, T> ejecutar)
        {
            DateTime inicio = DateTime.Now;
            using (SqlConnection conexion = new SqlConnection(this.ConnectionString))
            using (SqlCommand comando = new SqlCommand(procedimiento.Nombre, conexion))
            {
                comando.CommandType = CommandType.StoredProcedure;
                comando.Parameters.AddRange(procedimiento.Parametros.ToArray());
                conexion.Open();
                try
                {
                    return ejecutar(comando);
                }
                finally
                {
                    comando.Parameters.Clear();
                    if (this.Trace != null)
                        this.Trace.Registrar(procedimiento.Nombre, DateTime.Now - inicio);
                }
            }
        }
    }
}
