using System;
using System.Collections.Generic;

namespace Arquitectura.Framework.Data
{
    /// <summary>
    /// Traza de los procedimientos ejecutados por una base de datos: nombre y duración.
    /// </summary>
    public class SqlTrace
    {
        public List<string> Entradas = new List<string>();

        public void Registrar(string procedimiento, TimeSpan duracion)
        {
            Entradas.Add(string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} ms", DateTime.Now, procedimiento, (long)duracion.TotalMilliseconds));
        }
    }
}
