namespace Log.Service.Contract.Constants
{
    /// <summary>
    /// Explicit values 0 to 3 keep casts and stored numbers stable if members are reordered.
    /// </summary>
    public enum LogLevel
    {
        llNormal = 0,
        llNormalR = 1,
        llDetail = 2,
        llComplete = 3
    }
}
