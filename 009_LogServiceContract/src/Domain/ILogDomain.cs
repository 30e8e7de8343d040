/*
 * Contract for a log target: set up with prefix, path and level, write messages, lists or a
 * header, change level, close.
 */
using Log.Service.Contract.Constants;
using System.Collections.Generic;

namespace Log.Service.Contract.Domain
{
    public interface ILogDomain
    {
        void Close();
        void ChangeLevel(LogLevel level);
        void InitializeLog(string prefix, string path, LogLevel level = LogLevel.llNormal);
        void Write(string message, LogMessageType messageKind = LogMessageType.mkOperation);
        /// <summary>
        /// A call with two strings binds here, since a string cannot convert to LogMessageType.
        /// </summary>
        void Write(string source, string message, LogMessageType messageKind = LogMessageType.mkOperation);
        void Write(List<string> list, LogMessageType messageKind = LogMessageType.mkOperation);
        void WriteHeader(string AApplicationName);
    }
}
