using System;

namespace draroVel.Clases.Listas.FormatosColumnasZGrid
{
    /// <summary>
    /// Enumeración que indica el tipo de dato de una columna.
    /// </summary>
    [Flags]
    public enum TipoDatoColumna
    {
        /// <summary>
        /// Texto is 0, so HasFlag(Texto) is true for every value.
        /// </summary>
        Texto = 0,
        Numerico = 1,
        Fecha = 2
    }
}
