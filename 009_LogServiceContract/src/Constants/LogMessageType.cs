/*
 * Eight message kinds, numbered 0 to 7, each with alias names, several of which share one value.
 */
namespace Log.Service.Contract.Constants
{
    public enum LogMessageType
    {
        mkOperation = 0,
        mkInform = 1,
        mkReport = 2,
        mkException = 3,
        mkCritic = 4,
        mkDebug = 5,
        mkCipher = 6,
        mkNone = 7,
        // Names the logger and its callers use for the same kinds.
        Traces = mkOperation,
        /// <summary>
        /// Milestone and Warning both equal mkInform, so a stored value cannot show which name was
        /// used.
        /// </summary>
        Milestone = mkInform,
        Warning = mkInform,
        Report = mkReport,
        Exception = mkException,
        Error = mkException,
        Critic = mkCritic,
        Fatal = mkCritic,
        DebugMode = mkDebug,
        Encrypted = mkCipher,
        Nothing = mkNone
    }
}
