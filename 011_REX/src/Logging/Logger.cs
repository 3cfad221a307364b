/*
 * Sends log messages through one lazily created shared instance to the Windows Application event
 * log and optionally to a text file. Each public static entry point calls Create() and hands a
 * level, a message and a category to WriteToFile. WriteToFile sends levels up to Information to
 * the event log first and then writes a formatted line to the file when the threshold allows it.
 * The Configure methods call Initialize again before applying their settings, so they reset the
 * threshold and format to the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Errors;
using ElementErrors = RexErrors2.ErrorCatalog;

namespace Logging
{
	/// <summary>
	/// Simple Logger
	/// </summary>
	class Logger
	{

		public const string LOG_NAME = "Autodesk REX";
		public const string SourcePrefix = "AREX";

		public const string ProductName = "Revit";
		public const string EngineName = "Engine";


		/// <summary>
		/// Message level
		/// </summary>
		public enum LogLevel
		{
			Off = 0,
			Fatal = 1,
			Error = 2,
			Warning = 3,
			Information = 4,
			Trace = 5,
			Debug = 6
		}

		public enum LogCategory
		{ 
			Default = 0,
			Detailed = 1
		}
		
		/// <summary>
		/// Threshold for file output: a level whose number is above this value is skipped once its
		/// event log entry has succeeded.
		/// </summary>
		private LogLevel _fileLevel;

		/// <summary>
		/// Template whose {date}, {time}, {level} and {message} placeholders are filled in per line
		/// by WriteToFile.
		/// </summary>
		private string _fileFormat;

		/// <summary>
		/// Maps each level except Off to the short tag that replaces {level} in the file line.
		/// </summary>
		private Dictionary<LogLevel, string> _types;

		/// <summary>
		/// Logger it singleton
		/// </summary>
		private static Logger _logger;
		private static bool _isInitialized = false;

		/// <summary>
		/// An empty path disables file output. Initialize leaves this value unchanged, so a later
		/// ConfigureSource keeps the file set by an earlier call.
		/// </summary>
		private string _logFile = "";
		private string _source = "";

		public Logger()
		{
		}

		private void WriteError(ElementErrors.Element2 error)
		{
			// The catalog entry gives both the message text and the category through GetMode.
			WriteToFile(LogLevel.Error, ElementErrors.GetMessage(error), ElementErrors.GetMode(error));
		}

		private void WriteErrorCategory(ElementErrors.Element2 error, LogCategory category)
		{
			WriteToFile(LogLevel.Error, ElementErrors.GetMessage(error), category);
		}

		private void WriteErrorMessage(ElementErrors.Element2 error, string message)
		{
			WriteToFile(LogLevel.Error, ElementErrors.GetMessage(error) + " : " + message, ElementErrors.GetMode(error));
		}

		private void WriteErrorMessageCategory(ElementErrors.Element2 error, string message, LogCategory category)
		{
			// Unlike WriteErrorMessage, only the given message is written here; the error is not
			// looked up in the catalog.
			WriteToFile(LogLevel.Error, message, category);
		}

		public static void LogError(ElementErrors.Element2 error)
		{
			Create().WriteError(error);
		}

		public static void LogErrorCategory(ElementErrors.Element2 error, LogCategory category)
		{
			Create().WriteErrorCategory(error, category);
		}

		public static void LogException(ElementErrors.Element2 error, Exception ex)
		{
			Create().WriteErrorMessage(error, DescribeException(ex));
		}

		public static void LogExceptionCategory(ElementErrors.Element2 error, Exception ex, LogCategory category)
		{
			Create().WriteErrorMessageCategory(error, DescribeException(ex), category);
		}

		public static void LogErrorMessage(ElementErrors.Element2 error, string message)
		{
			Create().WriteErrorMessage(error, message);
		}

		public static void LogErrorMessageCategory(ElementErrors.Element2 error, string message, LogCategory category)
		{
			Create().WriteErrorMessageCategory(error, message, category);
		}

		private void WriteWarning(ErrorMessages.ErrorCode code)
		{
			WriteToFile(LogLevel.Warning, ErrorMessages.GetMessage(code), LogCategory.Default);
		}

		private void WriteWarningMessage(ErrorMessages.ErrorCode code, string message)
		{
			WriteToFile(LogLevel.Warning, ErrorMessages.GetMessage(code) + " : " + message, LogCategory.Default);
		}

		public static void LogWarning(ErrorMessages.ErrorCode code)
		{
			Create().WriteWarning(code);
		}

		public static void LogWarningMessage(ErrorMessages.ErrorCode code, string message)
		{
			Create().WriteWarningMessage(code, message);
		}

		public void SetThreshold(LogLevel level)
		{
			_fileLevel = level;
		}

		public LogLevel GetThreshold()
		{
			return _fileLevel;
		}

		public string GetFormat()
		{
			return _fileFormat;
		}

		public void SetFormat(string format)
		{
			_fileFormat = format;
		}

		public void Initialize()
		{
			// Resets the threshold, level tags and format to their defaults each time it is
			// called, including through every Configure method.
			SetThreshold(LogLevel.Error);
			_types = new Dictionary<LogLevel, string>();
			_types[LogLevel.Debug] = "[D]";
			_types[LogLevel.Trace] = "[L]";
			_types[LogLevel.Information] = "[N]";
			_types[LogLevel.Warning] = "[W]";
			_types[LogLevel.Error] = "[E]";
			_types[LogLevel.Fatal] = "[F]";

			SetFormat("{date} {time} - {level} - {message}");

		}


		/// <summary>
		/// default instance
		/// </summary>
		/// <returns></returns>
		public static Logger Create()
		{
			// The first call builds and initializes the shared instance; every later call returns
			// that same instance.
			if (!_isInitialized)
			{
				_logger = new Logger();
				_logger.Initialize();
				_isInitialized = true;
			}
			return _logger;
		}

		/// <summary>
		/// create instance with any source name
		/// </summary>
		public static void ConfigureSource(string source)
		{
			Create().Initialize();
			Create().SetSource(source);
		}

		/// <summary>
		/// create and set log file
		/// </summary>
		/// <param name="file"></param>
		public static void ConfigureSourceAndFile(string source, string file)
		{
			Create().Initialize();
			// The path is assigned straight to the field because no setter exists; SetSource runs
			// last so it is not undone by Initialize.
			Create()._logFile = file;
			Create().SetSource(source);
		}

		/// <summary>
		/// create, set log file and format
		/// </summary>
		/// <param name="file"></param>
		/// <param name="format"></param>
		public static void ConfigureWithFormat(string source, string file, string format)
		{
			Create().Initialize();
			Create()._logFile = file;
			Create().SetFormat(format);
			Create().SetSource(source);
		}

		/// <summary>
		/// create, set log file, format and level
		/// </summary>
		/// <param name="file"></param>
		/// <param name="level"></param>
		public static void ConfigureWithFormatAndLevel(string source, string file, string format, LogLevel level)
		{
			Create().Initialize();
			Create()._logFile = file;
			Create().SetFormat(format);
			Create().SetThreshold(level);
			Create().SetSource(source);
		}

		/// <summary>
		/// get exception
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public static string DescribeException(Exception ex)
		{
			// Produces text such as "Bad input; StackTrace: at ..." for appending to a log
			// message.
			return ex.Message + "; StackTrace: " + ex.StackTrace;
		}

		public static void LogMessage(string message)
		{
			Create().WriteLine(message);
		}

		public static void LogMessageException(string message, Exception ex)
		{
			Create().WriteLine(message + ": " + DescribeException(ex));
		}

		public static void LogAt(LogLevel level, string message)
		{
			Create().WriteToFile(level, message, LogCategory.Default);
		}

		public static void LogAtCategory(LogLevel level, string message, LogCategory category)
		{
			Create().WriteToFile(level, message, category);
		}

		public static void LogAtException(LogLevel level, string message, Exception ex)
		{
			Create().WriteToFile(level, message + ": " + DescribeException(ex), LogCategory.Default);
		}

		public static void LogAtExceptionCategory(LogLevel level, string message, Exception ex, LogCategory category)
		{
			Create().WriteToFile(level, message + ": " + DescribeException(ex), category);
		}

		/// <summary>
		/// write to any level
		/// </summary>
		/// <param name="level"></param>
		/// <param name="message"></param>
		protected void WriteToFile(LogLevel level, string message, LogCategory category)
		{
			// Without a configured source, the name becomes the prefix plus the executing
			// assembly's name, for example "AREX.MyTool".
			if (_source == "")
			{ 
				SetSource("");
			}

			try
			{
				// Stays true when the event log is skipped, so levels above Information are then
				// governed only by the threshold check.
				bool eventCreated = true;
				// Application Event Log
				if ((int)level <= (int)(LogLevel.Information))
				{
					eventCreated = WriteToEventLog(level, message, category);
				}

				// Example: with the default threshold Error (2), a Warning (3) goes to the event
				// log and then returns here without a file line. If the event log write failed,
				// eventCreated is false and the message reaches the file whatever the threshold.
				if (eventCreated && (int)level > (int)GetThreshold())
					return;

				// log to file
				if (_logFile != "")
				{
					// With the default format and a Warning, this gives a line such as "date time
					// - [W] - message".
					string line = GetFormat();
					line = line.Replace("{date}", DateTime.Now.ToShortDateString());
					line = line.Replace("{time}", DateTime.Now.ToShortTimeString());
					line = line.Replace("{level}", _types[level]);
					line = line.Replace("{message}", message);

					StreamWriter w;
					// The file is opened and closed for every line, so nothing stays buffered
					// between calls.
					if (!File.Exists(_logFile))
						w = File.CreateText(_logFile);
					else	
						w = File.AppendText(_logFile);
					w.WriteLine(line);
					w.Close();
				}
			}
			catch (Exception)
			{
				// Any failure while building or writing the file line is reported as a single
				// fixed event log entry; the original message is not retried.
				WriteToEventLog(LogLevel.Error, "Write error to log file", LogCategory.Default);
			}
		}

		protected bool WriteToEventLog(LogLevel level, string message, LogCategory category)
		{
			bool eventCreated = false;
			try
			{
				// The writer is created before the source check because the overflow policy below
				// is applied through it.
				EventLog log = new EventLog();
				// check is source created
				// crashes with out-of-permissions to HKEY_LOCAL_MACHINE
				if (!EventLog.Exists(LOG_NAME) && !EventLog.Exists(_source))
				{					
					EventSourceCreationData ev = new EventSourceCreationData(_source, LOG_NAME);

					EventLog.CreateEventSource(ev);
					
					log.ModifyOverflowPolicy(OverflowAction.OverwriteOlder, 1);
				}
				// Entries are always written under the prefix source; the configured source name
				// appears only as the start of the message text.
				log.Source = SourcePrefix;
				log.Log = LOG_NAME;

				// set entry type
				EventLogEntryType entryType = EventLogEntryType.Information;
				LogCategory evtType = category;
				switch (level)
				{
					case LogLevel.Warning: entryType = EventLogEntryType.Warning; break;
					case LogLevel.Information: entryType = EventLogEntryType.Information; break;
					case LogLevel.Error: entryType = EventLogEntryType.Error; break;
					// Fatal has no entry type of its own, so it becomes an Error entry and is
					// marked with the Detailed category.
					case LogLevel.Fatal:
						entryType = EventLogEntryType.Error;
						evtType = LogCategory.Detailed;
						break;
				}

				// The category enum value is passed as the numeric event category, and the event
				// ID is always 0.
				log.WriteEntry(_source + " - " + message, entryType, 0, (short)evtType);

				eventCreated = true;
			}
			catch
			{
				// Returns false on any exception, such as missing registry permissions. The caller
				// then writes to the file regardless of the threshold.
				eventCreated = false;
			}

			return eventCreated;
		}

		/// <summary>
		/// set resource name
		/// </summary>
		/// <param name="source"></param>
		private void SetSource(string source)
		{
			if (source == "")
			{
				// An empty source is replaced by the name of the assembly that contains this
				// class.
				source = Assembly.GetExecutingAssembly().GetName().Name;
			}
			 _source = SourcePrefix + "." + source;
		}

		/// <summary>
		/// write log to level
		/// </summary>
		/// <param name="message"></param>
		private void WriteLine(string message)
		{
			// Because the level equals the current threshold, the threshold check never skips this
			// line; it also reaches the event log when the threshold is at most Information.
			WriteToFile(_fileLevel, message, LogCategory.Default);
		}
		
	}
}
