namespace Log.Service.Contract.Constants
{
    /// <summary>
    /// Explicit values 0 to 7 keep casts and stored numbers stable if members are reordered.
    /// </summary>
    public enum LogMessageType
    {
        mkOperation = 0,
        mkInform = 1,
        mkReport = 2,
        mkException = 3,
        mkCritic = 4,
        mkDebug = 5,
        mkCipher = 6,
        mkNone = 7
    }
}
