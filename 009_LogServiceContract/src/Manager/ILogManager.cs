/*
 * Logging contract for callers, like ILogDomain but with no source-string overload.
 */
using System.Collections.Generic;
using Log.Service.Contract.Constants;
using System.Runtime.CompilerServices;

namespace Log.Service.Contract.Manager
{
    public interface ILogManager
    {
        void Close();
        void ChangeLevel(LogLevel level);
        void InitializeLog(string prefix, string path, LogLevel level = LogLevel.llNormal);
        /// <summary>
        /// Unless the caller passes them, the compiler fills memberName and fileName from the
        /// calling member and its source file path.
        /// </summary>
        void Write(string message, LogMessageType messageType = LogMessageType.mkOperation, [CallerMemberName] string memberName = "",[CallerFilePath] string fileName = "");
        void Write(System.Collections.Generic.List<string> list, LogMessageType messageKind = LogMessageType.mkOperation);
        void WriteHeader(string AApplicationName);
    }
}
