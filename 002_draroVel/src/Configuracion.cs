namespace draroVel
{
    /// <summary>
    /// Configuración general del framework: modo de operación de las conexiones y colores de las
    /// formas.
    /// </summary>
    public static class Configuracion
    {
        public static nmModoOperacion ModoOperacion = nmModoOperacion.ZEUS;
        public static bool HabilitarBackColorEnForm;
        public static bool HabilitarBackColorEnBarraZ;
    }
}
