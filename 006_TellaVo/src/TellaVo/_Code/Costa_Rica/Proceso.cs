namespace TellaVo._Code.Costa_Rica
{
    /// <summary>
    /// States written to EstadoProceso in the Costa Rica answers, by name.
    /// </summary>
    public enum Proceso
    {
        Autorizado,
        Error
    }
}
