/*
 * An empty holder that exposes an internal ISqlDatabase field.
 */
namespace draroVel
{
    public class ZFromSql
    {
        internal Arquitectura.Framework.Data.ISqlDatabase IDatabase;

        public ZFromSql()
        {

        }
        
    }
}
