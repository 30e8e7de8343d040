using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace draroVel
{       
    /// <summary>
    /// Enumeración global de tipos para formularios
    /// </summary>
    [Flags]
    public enum tipo
    {
        /// <summary>
        /// Also consecutive rather than bit values: Alfanumerico | Email equals 3, which is Fecha,
        /// so use one member at a time.
        /// </summary>
        None = 0,
        Alfanumerico = 1,
        Email = 2,
        Fecha = 3,
        Numerico = 4,
        SoloLetras = 5,
        Url = 6,
        CrearExpRegular = 7,
        Default = 8,
        Ninguno = 9,
        Texto = 10
    }

    /// <summary>    
    /// Enumerador donde se indica si se generan mensajes de error del Framework o Zeus Hoteles
    /// </summary>
    public enum ValidacionIngreso
    {
        /// <summary>
        /// Zero member, so an unassigned field selects Framework messages.
        /// </summary>
        Framework = 0,
        ZeusHoteles = 1
    }

    /// <summary>
    /// Enumerador donde se indica si la impresión de un reporte debe ser
    /// directamente a una impresora o hacia el visor de reportes de Zeus.
    /// </summary>
    public enum TipoImpresionReporte
    {
        /// <summary>
        /// Zero member, so a field never assigned shows on screen rather than sending to the
        /// printer.
        /// </summary>
        ImprimirPantalla = 0,
        MandarAImpresora = 1
    }

    /// <summary>    
    /// Enumeración que maneja el tipo de grupo
    /// </summary>
    public enum TipoGrupo
    {
        ZControl = 0,
        ZReporte = 1,
    }

    /// <summary>
    /// Enumeracion que permite seleccionar el Modo de Operación para Conexiones a Bases de Datos.
    /// </summary>
    public enum nmModoOperacion
    {
        /// <summary>
        /// Conexiones a SQL tradicionales.
        /// </summary>
        ZEUS = 1,
        /// <summary>
        /// Conexiones a Bases de Datos de Figura para BRIDEVIK.
        /// </summary>
        BRIDEVIK = 2,
        /// <summary>
        /// Conexiones a Bases de Datos de Figura para BRIDEVIK Digital.
        /// </summary>
        BRIDEVIK_DIGITAL = 3
    }
}
