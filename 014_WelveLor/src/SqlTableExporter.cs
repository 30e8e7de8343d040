using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;

namespace WelveLor
{
    /// <summary>
    /// Envia una tabla al cliente de SQL Server por SqlContext.Pipe (procedimientos SQL CLR).
    /// Fuera de SQL Server guarda la ultima tabla en UltimaTabla.
    /// </summary>
    public static class SqlTableExporter
    {
        public static DataTable UltimaTabla;

        public static void ExportTable(DataTable tbl)
        {
            UltimaTabla = tbl;
            if (!SqlContext.IsAvailable)
                return;

            List<SqlMetaData> mds = new List<SqlMetaData>(tbl.Columns.Count);
            foreach (DataColumn column in tbl.Columns)
            {
                mds.Add(new SqlMetaData(column.ColumnName, SqlDbType.VarChar, -1));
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
    }
}
