using System; // Type etc
using System.Collections.Generic;
using System.IO; // FileStream etc
using System.Diagnostics;
using DiagnosticsEventLogEntryType = System.Diagnostics.EventLogEntryType;



namespace AutodeskRexLogging
{
    /// <summary>
    /// Writes log messages to the event log and to a log file.
    /// </summary>
    internal class RexLogger
    {
        #region Constants

        /// <summary>
        /// Name of the event log that every entry goes to; a new source is registered under it only
        /// when neither this log nor the source exists yet.
        /// </summary>
        public const string EventLogName = "Autodesk REX";
        /// <summary>
        /// Used as the event log Source for every entry and as the start of sourceName, so the full
        /// source reads like "AREX.&lt;name&gt;".
        /// </summary>
        public const string SourcePrefix = "AREX";
        public const string HostProductName = "Revit";
        public const string EngineName = "Engine";

        #endregion Constants

        /// <summary>
        /// Level of current log write
        /// </summary>
        LogLevel minimumLevel;

        /// <summary>
        /// Template for file lines; the tokens {date}, {time}, {level} and {message} are replaced
        /// in WriteFileEntry, and other text is copied as it is.
        /// </summary>
        string logFormat;

        /// <summary>
        /// Which tokens should be replaced to what
        /// </summary>
        Dictionary<LogLevel, string> levelTags;

        /// <summary>
        /// Singleton
        /// </summary>
        static RexLogger instance;
        /// <summary>
        /// Singleton created?
        /// </summary>
        static bool instanceCreated = false;

        /// <summary>
        /// Name of source for EventLog
        /// </summary>
        string sourceName = "";

        /// <summary>
        /// Name of log file written by WriteFileEntry()
        /// </summary>
        /// <remarks>
        /// If log file name is empty, no log is created
        /// </remarks>
        string logFileName = "";

        #region Helper functions

        /// <summary>
        /// Message text and display mode both come from the error catalog for this code; entries
        /// are always written at Error level.
        /// </summary>
        void WriteErrorCode(ErrorCatalog.ErrorMessages.ErrorCode code)
        {
            WriteFileEntry(LogLevel.Error, ErrorCatalog.ErrorMessages.GetMessage(code), ErrorCatalog.ErrorMessages.GetDisplayMode(code));
        }

        void WriteErrorCodeCategory(ErrorCatalog.ErrorMessages.ErrorCode code, EventCategory category)
        {
            WriteFileEntry(LogLevel.Error, ErrorCatalog.ErrorMessages.GetMessage(code), category);
        }

        void WriteErrorCodeMessage(ErrorCatalog.ErrorMessages.ErrorCode code, string message)
        {
            WriteFileEntry(LogLevel.Error, ErrorCatalog.ErrorMessages.GetMessage(code) + " : " + message, ErrorCatalog.ErrorMessages.GetDisplayMode(code));
        }

        /// <summary>
        /// The message is written as passed, without the catalog text for the code.
        /// </summary>
        void WriteErrorCodeMessageCategory(ErrorCatalog.ErrorMessages.ErrorCode code, string message, EventCategory category)
        {
            WriteFileEntry(LogLevel.Error, message, category);
        }

        public static void LogElementError(ErrorCatalog.ErrorMessages.ErrorCode code)
        {
            GetInstance().WriteErrorCode(code);
        }

        public static void LogElementErrorCategory(ErrorCatalog.ErrorMessages.ErrorCode code, EventCategory category)
        {
            GetInstance().WriteErrorCodeCategory(code, category);
        }

        public static void LogElementException(ErrorCatalog.ErrorMessages.ErrorCode code, Exception exception)
        {
            GetInstance().WriteErrorCodeMessage(code, FormatException(exception));
        }

        public static void LogElementExceptionCategory(ErrorCatalog.ErrorMessages.ErrorCode code, Exception exception, EventCategory category)
        {
            GetInstance().WriteErrorCodeMessageCategory(code, FormatException(exception), category);
        }

        public static void LogElementMessage(ErrorCatalog.ErrorMessages.ErrorCode code, string message)
        {
            GetInstance().WriteErrorCodeMessage(code, message);
        }

        public static void LogElementMessageCategory(ErrorCatalog.ErrorMessages.ErrorCode code, string message, EventCategory category)
        {
            GetInstance().WriteErrorCodeMessageCategory(code, message, category);
        }

        /// <summary>
        /// Item entries are always written at Warning level and uncategorized.
        /// </summary>
        private void WriteItemError(MwXOlRwaLJaI7FuO8s5.uEIVBgwSusastCnPqDH.RexItem item)
        {
            WriteFileEntry(LogLevel.Warning, MwXOlRwaLJaI7FuO8s5.uEIVBgwSusastCnPqDH.nz(item), EventCategory.Uncategorized);
        }

        private void WriteItemMessage(MwXOlRwaLJaI7FuO8s5.uEIVBgwSusastCnPqDH.RexItem item, string message)
        {
            WriteFileEntry(LogLevel.Warning, MwXOlRwaLJaI7FuO8s5.uEIVBgwSusastCnPqDH.nz(item) + " : " + message, EventCategory.Uncategorized);
        }

        public static void LogItemError(MwXOlRwaLJaI7FuO8s5.uEIVBgwSusastCnPqDH.RexItem item)
        {
            GetInstance().WriteItemError(item);
        }

        public static void LogItemMessage(MwXOlRwaLJaI7FuO8s5.uEIVBgwSusastCnPqDH.RexItem item, string message)
        {
            GetInstance().WriteItemMessage(item, message);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets/Sets Log level
        /// </summary>
        public LogLevel MinimumLevel
        {
            get { return minimumLevel; }
            set { minimumLevel = value; }
        }

        public string LogFormat
        {
            get { return logFormat; }
            set { logFormat = value; }
        }

        #endregion Properties

        /// <summary>
        /// Initializes instance with default values.
        /// </summary>
        public void ResetConfiguration()
        {
            // With Error as the minimum, Warning, Information, Trace and Debug entries are dropped
            // from the file whenever the event log write succeeded.
            MinimumLevel = LogLevel.Error;
            levelTags = new Dictionary<LogLevel, string>();
            levelTags[LogLevel.Debug] = "[D]";
            levelTags[LogLevel.Trace] = "[L]";
            levelTags[LogLevel.Information] = "[N]";
            levelTags[LogLevel.Warning] = "[W]";
            levelTags[LogLevel.Error] = "[E]";
            LogFormat = "{date} {time} - {level} - {message}";
        }

        /// <summary>
        /// Gets singleton object
        /// </summary>
        /// <returns>singleton</returns>
        public static RexLogger GetInstance()
        {
            // The logger is created and configured on the first call; later calls return the same
            // object.
            if (instanceCreated == false)
            {
                instance = new RexLogger();
                instance.ResetConfiguration();
                instanceCreated = true;
            }
            return instance;
        }

        /// <summary>
        /// Each setup call resets the configuration first, so a format or level set earlier is lost
        /// unless passed again; the source name is set last.
        /// </summary>
        public static void LogMessage(string name)
        {
            GetInstance().ResetConfiguration();
            GetInstance().SetSourceName(name);
        }

        public static void LogMessageToFile(string name, string fileName)
        {
            GetInstance().ResetConfiguration();
            // An empty file name switches file output off.
            GetInstance().logFileName = fileName;
            GetInstance().SetSourceName(name);
        }

        public static void LogMessageWithFormat(string name, string fileName, string format)
        {
            GetInstance().ResetConfiguration();
            GetInstance().logFileName = fileName;
            GetInstance().LogFormat = format;
            GetInstance().SetSourceName(name);
        }

        public static void LogMessageWithFormatLevel(string name, string fileName, string format, LogLevel level)
        {
            GetInstance().ResetConfiguration();
            GetInstance().logFileName = fileName;
            GetInstance().LogFormat = format;
            GetInstance().MinimumLevel = level;
            GetInstance().SetSourceName(name);
        }

        /// <summary>
        /// Converts Exception to message string to be written in log
        /// </summary>
        /// <param name="exception">Exception to convert to message</param>
        /// <returns>String message</returns>
        public static string FormatException(Exception exception)
        {
            // Both the message and the stack trace are kept, because an entry is a single text
            // line.
            return exception.Message + "; StackTrace: " + exception.StackTrace;
        }

        /// <summary>
        /// Writes a log message at the current log level
        /// </summary>
        /// <param name="message">String message to log</param>
        public static void LogDefault(string message)
        {
            GetInstance().WriteDefault(message);
        }

        public static void LogDefaultException(string message, Exception exception)
        {
            GetInstance().WriteDefault(message + ": " + FormatException(exception));
        }

        public static void LogLevelMessage(LogLevel level, string message)
        {
            GetInstance().WriteFileEntry(level, message, EventCategory.Uncategorized);
        }

        /// <summary>
        /// Writes a detailed log message to log
        /// </summary>
        /// <param name="level">Log level what kind of log message to write</param>
        /// <param name="message">String message to log</param>
        /// <param name="category">Event category for EventLog</param>
        public static void LogLevelMessageCategory(LogLevel level, string message, EventCategory category)
        {
            GetInstance().WriteFileEntry(level, message, category);
        }

        public static void LogLevelException(LogLevel level, string message, Exception exception)
        {
            GetInstance().WriteFileEntry(level, message + ": " + FormatException(exception), EventCategory.Uncategorized);
        }

        public static void LogLevelExceptionCategory(LogLevel level, string message, Exception exception, EventCategory category)
        {
            GetInstance().WriteFileEntry(level, message + ": " + FormatException(exception), category);
        }

        /// <summary>
        /// Writes information to the event log and to the log file
        /// </summary>
        /// <param name="level">Log level what kind of log message to write</param>
        /// <param name="message">String message to log</param>
        /// <param name="category">Event category for EventLog</param>
        protected void WriteFileEntry(LogLevel level, string message, EventCategory category)
        {
            // Falls back to the executing assembly name, so an entry never goes out without a
            // source name.
            if (sourceName == "") { SetSourceName(""); }

            try
            {
                bool writtenToEventLog = true;

                // Only Off, Fatal, Error, Warning and Information reach the event log; Trace and
                // Debug go to the file only.
                if (level <= LogLevel.Information)
                {
                    writtenToEventLog = WriteEventLogEntry(level, message, category);
                }

                // The level filter applies only when the event log write worked; if it failed, the
                // entry is still written to the file whatever its level, so it is not lost.
                if (writtenToEventLog == true) { if (level > MinimumLevel) { return; } }

                if (logFileName != "")
                {
                    string line;
                    line = LogFormat;

                    string date, time;
                    StreamWriter writer;
                    DateTime now = DateTime.Now;
                    date = now.ToShortDateString();
                    // The date and time are read separately, so around midnight they can come from
                    // two different moments.
                    time = DateTime.Now.ToShortTimeString();

                    line = line.Replace("{date}", date);
                    line = line.Replace("{time}", time);
                    line = line.Replace("{level}", levelTags.ContainsKey(level) ? levelTags[level] : level.ToString());
                    line = line.Replace("{message}", message);

                    // The file is reopened and closed for every entry, so other processes can read
                    // it between writes.
                    if (!File.Exists(logFileName))
                    {
                        writer = File.CreateText(logFileName);
                    }
                    else
                    {
                        writer = File.AppendText(logFileName);
                    }

                    writer.WriteLine(line);
                    writer.Close();
                }
            }
            catch (Exception)
            {
                WriteEventLogEntry(LogLevel.Error, "Write error to log file", EventCategory.Uncategorized);
            }
        }

        /// <summary>
        /// Writes an entry to the event log with the given category.
        /// </summary>
        /// <param name="level">Log level what kind of log message to write</param>
        /// <param name="message">String message to log</param>
        /// <param name="category">Event category for EventLog</param>
        /// <returns>True if the entry was written</returns>
        protected bool WriteEventLogEntry(LogLevel level, string message, EventCategory category)
        {
            bool written;

            try
            {
                EventLog eventLog = new EventLog();
                // The source is registered only on first use; the overflow policy set here lets
                // old entries be overwritten once the log is full.
                if (!EventLog.Exists(EventLogName) && !EventLog.Exists(sourceName))
                {
                    EventSourceCreationData sourceData = new EventSourceCreationData(sourceName, EventLogName);
                    EventLog.CreateEventSource(sourceData);
                    eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteOlder, 1);
                }
                // The Source property is the fixed prefix; the full source name is kept apart by
                // putting it at the front of the message text.
                eventLog.Source = SourcePrefix;
                eventLog.Log = EventLogName;

                DiagnosticsEventLogEntryType entryType = DiagnosticsEventLogEntryType.Information;
                EventCategory eventCategory = category;
                switch (level)
                {
                    case LogLevel.Warning: entryType = DiagnosticsEventLogEntryType.Warning; break;
                    case LogLevel.Information: entryType = DiagnosticsEventLogEntryType.Information; break;
                    case LogLevel.Error: entryType = DiagnosticsEventLogEntryType.Error; break;
                    // Fatal has no entry type of its own: it is written as Error and moved to the
                    // Critical category.
                    case LogLevel.Fatal:
                        {
                            entryType = DiagnosticsEventLogEntryType.Error;
                            eventCategory = EventCategory.Critical;
                            break;
                        }
                }
                eventLog.WriteEntry(sourceName + " - " + message,
                  entryType, 0, (short)eventCategory);
                written = true;
            }
            catch
            {
                written = false;
            }
            return written;
        }

        private void SetSourceName(string name)
        {
            // With an empty name the executing assembly name is used, for example "AREX.MyAddin".
            if (name == "") { name = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name; }
            sourceName = SourcePrefix + "." + name;
        }

        private void WriteDefault(string message)
        {
            // Uses the current minimum level, so the message always passes the filter in
            // WriteFileEntry.
            WriteFileEntry(minimumLevel, message, EventCategory.Uncategorized);
        }

        #region Enum definition

        /// <summary>
        /// Event viewer's category what to use in log
        /// </summary>
        public enum EventCategory : int
        {
            /// <summary>
            /// Do not use specific category
            /// </summary>
            Uncategorized = 0,
            /// <summary>
            /// Fatal error
            /// </summary>
            Critical = 1
        };

        /// <summary>
        /// Defines what log events to be generated.
        /// </summary>
        public enum LogLevel : int
        {
            /// <summary>
            /// None
            /// </summary>
            Off = 0,
            /// <summary>
            /// Fatal error
            /// </summary>
            Fatal = 1,
            /// <summary>
            /// Error
            /// </summary>
            Error = 2,
            /// <summary>
            /// Warning
            /// </summary>
            Warning = 3,
            /// <summary>
            /// Informative event
            /// </summary>
            Information = 4,
            /// <summary>
            /// Trace message
            /// </summary>
            Trace = 5,
            /// <summary>
            /// Detailed debug message
            /// </summary>
            Debug = 6
        }

        #endregion Enum definition
    }

}
