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
        llComplete = 3,
        // Names the logger and its callers use for the same four levels.
        Normal = llNormal,
        Low = llNormalR,
        High = llDetail,
        Milestones = llComplete
    }
}
