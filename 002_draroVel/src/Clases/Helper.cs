using System.Data;

namespace draroVel.Clases
{
    public static class Helper
    {
        /// <summary>
        /// True si la tabla tiene una columna con ese nombre.
        /// </summary>
        public static bool ContainColumn(string columnName, DataTable table)
        {
            return table.Columns.Contains(columnName);
        }
    }
}
