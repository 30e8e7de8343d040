/*
 * Writes timestamped messages, filtered by a configurable level, into one of two log files under a
 * path and prefix, chosen by whether the current month is even or odd. InitializeLog stores the
 * settings and calls Start. Start opens or creates the file, whose first line is the date it was
 * started for, and notes when the previous session left no end marker. Each Write first calls
 * CanWrite, which both filters the message and stores its type in _logType. WriteInFile then reads
 * that type to choose a prefix and resets it, so the two must run as a pair. When the date
 * changes, the next write restarts the log. Close appends the end marker that Start looks for.
 */
using Log.Service.Contract.Constants;
using Log.Service.Contract.Domain;
using System;
using System.Collections.Generic;
using System.IO;

namespace Log.Service.Domain
{
    public class LogDomain : ILogDomain
    {
        /// <summary>
        /// Set by CanWrite and consumed by WriteInFile, which resets it to Nothing after each line.
        /// </summary>
        private LogMessageType _logType;
        private string _logFileName;
        private string _path;
        private string _prefix;
        /// <summary>
        /// Date the current file was started for; WriteInFile compares it with today to detect a
        /// day change.
        /// </summary>
        private DateTime _workingDate;
        private Guid logGuid;

        /// <summary>
        /// Sets the same field as ChangeLevel; a new level applies from the next CanWrite.
        /// </summary>
        public LogLevel Level
        {
            get { return _level; }
            set {
                _level = value;
            }
        }

        private LogLevel _level = LogLevel.Normal;
        private bool _logStarted = false;

        public LogDomain()
        {
            logGuid = Guid.NewGuid();
        }

        /// <summary>
        /// The levels allow growing sets of types: Normal allows Traces, Encrypted, Exception and
        /// Critic; Low adds Report; High adds DebugMode; Milestones adds Milestone. A level not
        /// handled here returns false.
        /// </summary>
        private bool CanWrite(LogMessageType messageType)
        {
           
            bool result = false;
            switch (_level)
            {
                case LogLevel.Normal:
                    result = messageType == LogMessageType.Traces | messageType == LogMessageType.Encrypted |
                             messageType == LogMessageType.Exception | messageType == LogMessageType.Critic;
                    break;
                case LogLevel.Low:
                    result = messageType == LogMessageType.Traces | messageType == LogMessageType.Encrypted |
                             messageType == LogMessageType.Exception | messageType == LogMessageType.Critic |
                             messageType == LogMessageType.Report;
                    break;
                case LogLevel.High:
                    result = messageType == LogMessageType.Traces | messageType == LogMessageType.Encrypted |
                             messageType == LogMessageType.Exception | messageType == LogMessageType.Critic |
                             messageType == LogMessageType.Report | messageType == LogMessageType.DebugMode;
                    break;
                case LogLevel.Milestones:
                    result = messageType == LogMessageType.Traces | messageType == LogMessageType.Encrypted |
                             messageType == LogMessageType.Exception | messageType == LogMessageType.Critic | 
                             messageType == LogMessageType.Report | messageType == LogMessageType.DebugMode |
                             messageType == LogMessageType.Milestone;
                    break;
            }

            // Only accepted messages overwrite _logType, so a rejected message leaves the previous
            // type in place.
            if (result) _logType = messageType;
            return result;
        }

        /// <summary>
        /// With "abc" and width 10, x is 3, PadLeft gives "   abc", and PadRight(3 + 6) gives "
        /// abc   ". Text longer than the width makes x negative, clamps it to 0 and returns the
        /// text trimmed but not padded.
        /// </summary>
        private string CenterText(string text, int width)
        {
            text = text.Trim();
            int x = (width - text.Length) / 2;
            if (x < 1) x = 0;
            text = text.PadLeft(x + text.Length);
            return text.PadRight(x + text.Length);
        }

        /// <summary>
        /// Returns the text in brackets after a fixed phrase; the text is not transformed.
        /// </summary>
        private string Encrypt(string text)
        {
            return "Esto debería ir encriptado [" + text + "]";
        }

        private string ReadLastLine(StreamReader reader)
        {
            /*
             * Este código lee la última línea del archivo que referencia la instancia de StreamReader
             */
            int newLineSize = System.Text.Encoding.UTF8.GetByteCount(Environment.NewLine);
            byte[] nLine = System.Text.Encoding.UTF8.GetBytes(Environment.NewLine);
            string line = "";
            string c;
            // Scans backward over at most the last 1000 bytes; if no newline is found there, it
            // returns "".
            int byteReadSize = reader.BaseStream.Length > 1000 ? 1000 : (int)reader.BaseStream.Length;
            for (int i = newLineSize+1; i < byteReadSize; i++)
            {
                // Moves back i bytes from the end and reads newline-sized chunks. With a "\n"
                // newline and a file ending "##LOG_EOF##\n", the newline before the marker is
                // found at i = 13.
                reader.BaseStream.Seek(-i, System.IO.SeekOrigin.End);
                reader.BaseStream.Read(nLine, 0, newLineSize);
                c = System.Text.Encoding.UTF8.GetString(nLine);
                if (c == Environment.NewLine)
                {
                    // After the newline is read, the position sits at the start of the last line.
                    // Reading i - 2 × newLineSize bytes skips the trailing newline, so the example
                    // returns the 11 marker characters.
                    byte[] b = new byte[i-(newLineSize*2)];
                    reader.BaseStream.Read(b, 0, i-(newLineSize*2));
                    line = System.Text.Encoding.UTF8.GetString(b);
                    break;
                }
            }
            return line;
        }

        private void Start()
        {

            // Start runs only once until WriteInFile clears _logStarted on a day change.
            if (_logStarted) return;

            if ((string.IsNullOrEmpty(_path)) | (string.IsNullOrEmpty(_prefix)))
                throw new Exception("Lantero.Log: No se puede iniciar log. Parámetros vacíos");

            _workingDate = DateTime.Today.Date;
            if (_path[_path.Length - 1] != Path.DirectorySeparatorChar)
                _path += Path.DirectorySeparatorChar;

            string logName;
            // Even months write to "_a.log" and odd months to "_b.log". For example, prefix "svc"
            // in June gives "svc_a.log" under the path.
            logName = (_workingDate.Month % 2 == 0) ? "a" : "b";

            _logFileName = _path + _prefix + "_" + logName + ".log";

            if (File.Exists(_logFileName))
            {
                try
                {
                    string lastDate, lastLine;
                    using (StreamReader logReader = new StreamReader(_logFileName))
                    {
                        lastDate = logReader.ReadLine();
                        lastLine = ReadLastLine(logReader);
                    }

                    // A date header other than today means the file is from an earlier day, so it
                    // is deleted and restarted with today's date. A file is therefore kept only
                    // for the day it was started.
                    if (_workingDate.Date.ToString("dd/MM/yyyy") != lastDate)
                    {
                        File.Delete(_logFileName);
                        using (StreamWriter logWriter = new StreamWriter(_logFileName, true))
                        {
                            logWriter.WriteLine(_workingDate.ToString("dd/MM/yyyy"));
                        }
                    }
                    else {
                        // On the same day, a last line other than the end marker written by Close
                        // means the previous session did not close. A CRITIC line is appended and
                        // passed to sendAlertMonitor.
                        if (lastLine != "##LOG_EOF##")
                        {
                            string auxLine = "##CRITIC## " + _workingDate.ToString("dd/MM/yyyy - hh:mm:ss") + " Lantero.Log - Se detectó un cierre de sesión incompleta del módulo: [" + _prefix + "].";
                            using (StreamWriter logWriter = new StreamWriter(_logFileName, true))
                            {
                                logWriter.WriteLine(auxLine);
                            }
                            sendAlertMonitor(auxLine);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Wraps any read, delete or write failure with the file name, keeping the
                    // cause as the inner exception.
                    throw new Exception("Lantero.Log: No se pudo abrir, grabar o borrar archivo log \"" + _logFileName + "\"", ex);
                }
            }
            else
            {
                try
                {
                    if (!Directory.Exists(_logFileName))
                    {
                        // Creates the folder that holds the log file before the first write.
                        Directory.CreateDirectory(Path.GetDirectoryName(_logFileName));
                    }
                    using (StreamWriter logWriter = new StreamWriter(_logFileName))
                    {
                        logWriter.WriteLine(_workingDate.ToString("dd/MM/yyyy"));
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Lantero.Log: No se pudo abrir/grabar archivo log \"" + _logFileName + "\"", ex);
                }
            }
            _logStarted = true;

        }

        private void sendAlertMonitor(string message)
        {
        }

        private void WriteInFile(string message)
        {

            // Before a successful Start, messages are dropped without error.
            if (!_logStarted) return;

            try
            {
                // Report and Critic lines get a date prefix and Exception lines a marker.
                // Milestone and Encrypted lines are passed through Encrypt. Other types are
                // written as given.
                switch (_logType)
                {
                    case LogMessageType.Report:
                        message = "##REPORT## " + DateTime.Today.ToString("dd/MM/yyyy") + " - " + message;
                        break;
                    case LogMessageType.Exception:
                        message = ">>>EXCEPTION:-> " + message;
                        break;
                    case LogMessageType.Critic:
                        message = "##CRITIC## " + DateTime.Today.ToString("dd/MM/yyyy") + " - " + message;
                        break;
                    case LogMessageType.Milestone:
                        message = Encrypt(message);
                        break;
                    case LogMessageType.Encrypted:
                        message = Encrypt(message);
                        break;
                }

                // On the first write after midnight, a continuation marker is written to the old
                // file. The log is then restarted, which may switch files or wipe a stale one, and
                // a banner is written before the message.
                if (_workingDate.Date < DateTime.Now.Date)
                {
                    using (StreamWriter logWriter = new StreamWriter(_logFileName, true))
                    {
                        logWriter.WriteLine("##CONTINUE_NEXT_DAY##");
                    }
                    _logStarted = false;
                    Start();
                    using (StreamWriter logWriter = new StreamWriter(_logFileName, true))
                    {
                        logWriter.WriteLine("");
                        logWriter.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
                        logWriter.WriteLine("++++++ REINICIO AUTOMÁTICO DEL LOG POR CAMBIO DE DÍA ++++++");
                        logWriter.WriteLine("+++ El principio de la sesión se encuentra un día atrás +++");
                        logWriter.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
                        logWriter.WriteLine("");
                    }
                }

                using (StreamWriter logWriter = new StreamWriter(_logFileName, true))
                {
                    logWriter.WriteLine(message);
                }
                if (_logType == LogMessageType.Critic) sendAlertMonitor(message);
                _logType = LogMessageType.Nothing;
            }
            catch
            {
                // Any failure in this block is replaced by an exception naming the file, without
                // the original as inner exception.
                throw new Exception("Lantero.Log: No es posible abrir el archivo " + _logFileName);
            }

        }

        private void WriteTimeMark(string message)
        {
            // "hh" is the 12-hour hour, so 15:05:09 is written as "[03:05:09] ...".
            string timeMark = string.Format("[{0}] {1}", DateTime.Now.ToString("hh:mm:ss"), message);
            WriteInFile(timeMark);
        }

        public void ChangeLevel(LogLevel level)
        {
            _level = level;
        }

        public void Close()
        {
            // Written through WriteInFile, so it also goes through the day-change check.
            if (_logStarted) WriteInFile("##LOG_EOF##");
        }

        public void InitializeLog(string prefix, string path, LogLevel level = LogLevel.Normal)
        {
            _path = path;
            _prefix = prefix;
            _level = level;
            // With an empty path or prefix, the settings are stored but Start is not called, so
            // later writes are dropped.
            if (!((string.IsNullOrEmpty(_path)) | (string.IsNullOrEmpty(_prefix)))) Start();
        }

        public void Write(string message, LogMessageType messageType = LogMessageType.Traces)
        {
            if (!CanWrite(messageType)) return;
            WriteTimeMark(message);
        }

        public void Write(string source, string message, LogMessageType messageType = LogMessageType.Traces)
        {
            if (!CanWrite(messageType)) return;
            WriteTimeMark($@"[{source}] - {message}");
        }

        public void Write(List<string> list, LogMessageType messageType = LogMessageType.Traces)
        {
            if (!CanWrite(messageType)) return;
            // _logType is set again for every line because WriteInFile resets it after each write.
            // These lines get no time mark.
            foreach (string message in list) { _logType = messageType; WriteInFile(message); }
        }

        public void WriteHeader(string AApplicationName)
        {
            // Comparing against string.Empty lets null values reach Start, which throws on null or
            // empty settings.
            if (!_logStarted & !(_path == string.Empty) & !(_prefix == string.Empty)) Start();//Proteccion

            string message = "Inicio de sesión: " + DateTime.Now.ToString("dd/MM/yyyy - hh:mm:ss");

            // The header is written directly, without the level filter or the _logStarted check
            // that WriteInFile applies.
            using (StreamWriter logWriter = new StreamWriter(_logFileName, true))
            {
                logWriter.WriteLine("++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
                logWriter.WriteLine(CenterText(AApplicationName  , 80));
                logWriter.WriteLine(CenterText(message, 80));
                logWriter.WriteLine("++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
            }
        }
    }
}
