/*
 * Provides one shared logger for the whole process. It lazily creates a single instance under a
 * lock, and that instance owns one LogDomain. Every call is forwarded to that LogDomain, so all
 * callers share the same file, level and start state.
 */
using Log.Service.Contract.Constants;
using Log.Service.Contract.Domain;
using Log.Service.Contract.Manager;
using Log.Service.Domain;
using System.Collections.Generic;
using System.IO;

namespace Log.Service.Manager
{
    public class LogManager : ILogManager
    {
        private static LogManager _instance = null;
        private static readonly object padLock = new object();

        private ILogDomain _logDomain;

        /// <summary>
        /// Private so that instances can only be obtained through Instance.
        /// </summary>
        private LogManager()
        {
            _logDomain = new LogDomain();
        }

        public static LogManager Instance
        {
            get
            {
                // The lock ensures only one LogManager, and so one LogDomain, is created even when
                // threads race on first access.
                lock (padLock)
                {
                    if (_instance == null)
                    {
                        _instance = new LogManager();
                    }
                    return _instance;
                }
            }
        }

        #region ILogManager Members

        public void ChangeLevel(LogLevel level)
        {
            _logDomain.ChangeLevel(level);
        }

        public void Close()
        {
            _logDomain.Close();
        }

        public void InitializeLog(string prefix, string path,LogLevel level = LogLevel.Normal )
        {
            _logDomain.InitializeLog(prefix, path,level);
        }

        public void Write(string message, LogMessageType messageType = LogMessageType.Traces)
        {
            _logDomain.Write(message, messageType);
        }


        /// <summary>
        /// A call with only a message and type binds to the two-parameter overload, because C#
        /// prefers the candidate that needs no omitted optional arguments.
        /// </summary>
        public void Write(string message, LogMessageType messageType = LogMessageType.Traces, string memberName="", string fileName="")
        {
            // For fileName "Orders.cs" and memberName "Save", the source is "Orders.Save". With
            // both empty, it is ".".
            string source = Path.GetFileNameWithoutExtension(fileName)+"."+memberName;
            _logDomain.Write(source, message, messageType);
        }

        public void Write(List<string> list, LogMessageType messageType = LogMessageType.Traces)
        {
            _logDomain.Write(list, messageType);
        }

        public void WriteHeader(string AApplicationName)
        {
            _logDomain.WriteHeader(AApplicationName);
        }

        #endregion

    }
}
