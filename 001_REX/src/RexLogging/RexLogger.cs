using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
namespace RexLogging
{
	/// <summary>
	/// This class provide method to log messages to information file and to windows event log
	/// </summary>
	internal class RexLogger
	{        
		/// <summary>
		/// This enum contains priority levels
		/// </summary>
		public enum LogLevel
		{
			/// <summary>
			/// No priority.
			/// </summary>
			None,
			/// <summary>
			/// Fatal priority. Written to the event log with the detail category.
			/// </summary>
			Fatal,
			/// <summary>
			/// Error priority.
			/// </summary>
			Error,
			/// <summary>
			/// Warning priority.
			/// </summary>
			Warning,
			/// <summary>
			/// Information priority
			/// </summary>
			Info,
			/// <summary>
			/// Trace priority.
			/// </summary>
			Trace,
			/// <summary>
			/// Debug priority.
			/// </summary>
			Debug
		};
        
		/// <summary>
		/// Event log category.
		/// </summary>
		public enum LogDestination
		{
			/// <summary>
			/// Default category.
			/// </summary>
			None,
			/// <summary>
			/// Category used for fatal messages.
			/// </summary>
			Detail
		}
        
	    /// <summary>
		/// Autodesk REX event log name. 
		/// </summary>
		public const string LogName = "Autodesk REX";
        
	    /// <summary>
		/// Autodesk REX event log source label. 
		/// </summary>
		public const string SourcePrefix = "AREX";
        
	    /// <summary>
		/// Revit event log source label. 
		/// </summary>
		public const string ProductName = "Revit";
        
	    /// <summary>
		/// General engine label. 
		/// </summary>
		public const string ComponentName = "Engine";
        
		/// <summary>
		/// Write in the log file too
		/// </summary>
		private LogLevel level;
        
	    /// <summary>
		/// Formed by the {level} {date} {time} {message}
		/// </summary>
		private string format;
        
		/// <summary>
		/// List of level line defines
		/// </summary>
		private Dictionary<LogLevel, string> levelLabels;
        
		/// <summary>
		/// Singleton instance
		/// </summary>
		private static RexLogger instance;
        
		private static bool initialized;
        
		/// <summary>
		/// Log file
		/// </summary>
		private string logFile = "";
        
		/// <summary>
		/// Event log source name
		/// </summary>
		private string sourceName = "";
        
		/// <summary>
		/// Log the element's message as an error
		/// </summary>
		/// <param name="element">Element</param>
		private void WriteElementError(RevitElements.ElementModels.Element2 element) {
			// The category comes from the element itself unless a caller uses the overload that
			// passes one in.
			WriteEntry(RexLogger.LogLevel.Error, RevitElements.ElementModels.GetMessage(element), RevitElements.ElementModels.GetDestination(element));
		}

		/// <summary>
		/// Log the element's message as an error
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="destination">Event log category</param>
		private void WriteElementErrorTo(RevitElements.ElementModels.Element2 element, RexLogger.LogDestination destination) {
			WriteEntry(RexLogger.LogLevel.Error, RevitElements.ElementModels.GetMessage(element), destination);
		}

		/// <summary>
		/// Log the element's message with a message for developer
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="message">Developer message</param>
		private void WriteElementText(RevitElements.ElementModels.Element2 element, string message) {
			WriteEntry(RexLogger.LogLevel.Error, RevitElements.ElementModels.GetMessage(element) + " : " + message, RevitElements.ElementModels.GetDestination(element));
		}

		/// <summary>
		/// Log a message for developer as an error
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="message">Developer message</param>
		/// <param name="destination">Event log category</param>
		private void WriteElementTextTo(RevitElements.ElementModels.Element2 element, string message, RexLogger.LogDestination destination) {
			// The element is not used here, so only the developer message is logged, unlike
			// WriteElementText.
			WriteEntry(RexLogger.LogLevel.Error, message, destination);
		}

		/// <summary>
		/// Log the element's message as an error
		/// </summary>
		/// <param name="element">Element</param>
		public static void LogElementError(RevitElements.ElementModels.Element2 element) {
			GetInstance().WriteElementError(element);
		}

		/// <summary>
		/// Log the element's message as an error
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="destination">Event log category</param>
		public static void LogElementErrorCategory(RevitElements.ElementModels.Element2 element, RexLogger.LogDestination destination) {
			GetInstance().WriteElementErrorTo(element, destination);
		}

		/// <summary>
		/// Log an error
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="exception">Exception</param>
		public static void LogElementException(RevitElements.ElementModels.Element2 element, Exception exception) {
			GetInstance().WriteElementText(element, FormatException(exception));
		}

		/// <summary>
		/// Log an error
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="exception">Exception</param>
		/// <param name="destination">Event log category</param>
		public static void LogElementExceptionCategory(RevitElements.ElementModels.Element2 element, Exception exception, RexLogger.LogDestination destination) {
			GetInstance().WriteElementTextTo(element, FormatException(exception), destination);
		}

		/// <summary>
		/// Log an error
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="message">Developer message</param>
		public static void LogElementText(RevitElements.ElementModels.Element2 element, string message) {
			GetInstance().WriteElementText(element, message);
		}

		/// <summary>
		/// Log an error
		/// </summary>
		/// <param name="element">Element</param>
		/// <param name="message">Developer message</param>
		/// <param name="destination">Event log category</param>
		public static void LogElementTextCategory(RevitElements.ElementModels.Element2 element, string message, RexLogger.LogDestination destination) {
			GetInstance().WriteElementTextTo(element, message, destination);
		}

		/// <summary>
		/// Log the geometry item's message as a warning
		/// </summary>
		/// <param name="item">Geometry item</param>
		private void WriteGeometryError(GeometryModels.GeometryHelpers.GeometryItem item) {
			// Geometry problems are always logged as warnings with the default category.
			WriteEntry(RexLogger.LogLevel.Warning, GeometryModels.GeometryHelpers.GetMessage(item), RexLogger.LogDestination.None);
		}

		/// <summary>
		/// Log the geometry item's message with a message for developer as a warning
		/// </summary>
		/// <param name="item">Geometry item</param>
		/// <param name="message">Developer message</param>
		private void WriteGeometryText(GeometryModels.GeometryHelpers.GeometryItem item, string message) {
			WriteEntry(RexLogger.LogLevel.Warning, GeometryModels.GeometryHelpers.GetMessage(item) + " : " + message, RexLogger.LogDestination.None);
		}

		/// <summary>
		/// Log a warning
		/// </summary>
		/// <param name="item">Geometry item</param>
		public static void LogGeometryError(GeometryModels.GeometryHelpers.GeometryItem item) {
			GetInstance().WriteGeometryError(item);
		}

		/// <summary>
		/// Log a warning
		/// </summary>
		/// <param name="item">Geometry item</param>
		/// <param name="message">Developer message</param>
		public static void LogGeometryText(GeometryModels.GeometryHelpers.GeometryItem item, string message) {
			GetInstance().WriteGeometryText(item, message);
		}

		public void SetLevel(RexLogger.LogLevel value) {
			level = value;
		}

		public RexLogger.LogLevel GetLevel() {
			return level;
		}

		public string GetFormat() {
			return format;
		}

		public void SetFormat(string value) {
			format = value;
		}

		/// <summary>
		/// Resets the threshold to Error, so Info and below reach the file only if the event log
		/// write fails. The format is also reset, so the Initialize methods apply their own format
		/// and level after this call.
		/// </summary>
		public void ConfigureDefaults() {
			SetLevel(RexLogger.LogLevel.Error);
			levelLabels = new Dictionary<RexLogger.LogLevel, string>();
			levelLabels[RexLogger.LogLevel.Debug] = "[D]";
			levelLabels[RexLogger.LogLevel.Trace] = "[L]";
			levelLabels[RexLogger.LogLevel.Info] = "[N]";
			levelLabels[RexLogger.LogLevel.Warning] = "[W]";
			levelLabels[RexLogger.LogLevel.Error] = "[E]";
			levelLabels[RexLogger.LogLevel.Fatal] = "[F]";
			SetFormat("{date} {time} - {level} - {message}");
		}

		/// <summary>
		/// This is lazy and has no locking. Two threads calling it for the first time at once could
		/// each create an instance.
		/// </summary>
		public static RexLogger GetInstance() {
			if (!initialized) {
				instance = new RexLogger();
				instance.ConfigureDefaults();
				initialized = true;
			}
			return instance;
		}

		/// <summary>
		/// Init logger
		/// </summary>
		/// <param name="label">Engine label</param>
		public static void InitializeWithSource(string label) {
			// Calling any Initialize method again resets the level and format to defaults, but the
			// log file path is kept.
			GetInstance().ConfigureDefaults();
			GetInstance().SetSource(label);
		}

		public static void InitializeWithFile(string label, string file) {
			GetInstance().ConfigureDefaults();
			GetInstance().logFile = file;
			GetInstance().SetSource(label);
		}

		public static void InitializeWithFormat(string label, string file, string messageFormat) {
			GetInstance().ConfigureDefaults();
			GetInstance().logFile = file;
			GetInstance().SetFormat(messageFormat);
			GetInstance().SetSource(label);
		}

		/// <summary>
		/// Init logger
		/// </summary>
		/// <param name="label">Engine label</param>
		/// <param name="file">Log file</param>
		/// <param name="messageFormat">Message format</param>
		/// <param name="logLevel">Log levels to file</param>
		public static void InitializeFull(string label, string file, string messageFormat, RexLogger.LogLevel logLevel) {
			GetInstance().ConfigureDefaults();
			GetInstance().logFile = file;
			GetInstance().SetFormat(messageFormat);
			GetInstance().SetLevel(logLevel);
			GetInstance().SetSource(label);
		}

		/// <summary>
		/// Convert the exception to a message with its stack trace
		/// </summary>
		/// <param name="exception">Exception</param>
		/// <returns></returns>
		public static string FormatException(Exception exception) {
			// A null exception throws here. StackTrace is null for an exception that was never
			// thrown, which leaves an empty trace.
			return exception.Message + "; StackTrace: " + exception.StackTrace;
		}

		/// <summary>
		/// Log a message with the current level
		/// </summary>
		/// <param name="message">Developer message</param>
		public static void LogError(string message) {
			// Despite the name, this uses the configured level, which is Error by default, not
			// necessarily Error.
			GetInstance().WriteAtCurrentLevel(message);
		}

		/// <summary>
		/// Shorthand to write the error message with the current level
		/// </summary>
		/// <param name="message"></param>
		/// <param name="exception"></param>
		public static void LogErrorWithException(string message, Exception exception) {
			GetInstance().WriteAtCurrentLevel(message + ": " + FormatException(exception));
		}

		public static void LogAtLevel(RexLogger.LogLevel logLevel, string message) {
			GetInstance().WriteEntry(logLevel, message, RexLogger.LogDestination.None);
		}

		public static void LogAtLevelCategory(RexLogger.LogLevel logLevel, string message, RexLogger.LogDestination destination) {
			GetInstance().WriteEntry(logLevel, message, destination);
		}

		public static void LogAtLevelException(RexLogger.LogLevel logLevel, string message, Exception exception) {
			GetInstance().WriteEntry(logLevel, message + ": " + FormatException(exception), RexLogger.LogDestination.None);
		}

		public static void LogAtLevelExceptionCategory(RexLogger.LogLevel logLevel, string message, Exception exception, RexLogger.LogDestination destination) {
			GetInstance().WriteEntry(logLevel, message + ": " + FormatException(exception), destination);
		}

		/// <summary>
		/// Major logging method
		/// </summary>
		/// <param name="logLevel">Log level</param>
		/// <param name="message">Developer message</param>
		/// <param name="destination">Event log category</param>
		protected void WriteEntry(RexLogger.LogLevel logLevel, string message, RexLogger.LogDestination destination) {
			// Without a source name the event log entry would have no label, so an empty name
			// falls back to the executing assembly's name before anything is written.
			if (sourceName == "") {
				SetSource("");
			}
			try {
				bool written = true;
				// Only Fatal, Error, Warning and Info go to the event log, because those levels
				// sort lower in the enum. None also passes this test. Trace and Debug skip it and
				// can only reach the file.
				if (logLevel <= RexLogger.LogLevel.Info) {
					written = WriteEventLog(logLevel, message, destination);
				}
				// A message above the configured level is dropped only when the event log write
				// worked. If that write failed, the message still goes to the file, so it is not
				// lost entirely.
				if (written && logLevel > GetLevel()) {
					return;
				}
				if (logFile != "") {
					string line = GetFormat();
					string date = DateTime.Now.ToShortDateString();
					string time = DateTime.Now.ToShortTimeString();
					line = line.Replace("{date}", date);
					line = line.Replace("{time}", time);
					// This assumes a label exists for every level that gets this far. None has
					// no label, so it throws here. The catch below then records a
					// generic event-log error instead of the line.
					line = line.Replace("{level}", levelLabels[logLevel]);
					line = line.Replace("{message}", message);
					StreamWriter writer;
					// Either branch creates the file if it is missing and otherwise appends to it.
					// The file is reopened and closed for every line, so no handle is held between
					// calls.
					if (!File.Exists(logFile)) {
						writer = File.CreateText(logFile);
					} else {
						writer = File.AppendText(logFile);
					}
					writer.WriteLine(line);
					writer.Close();
				}
			} catch (Exception) {
				// Any failure above, including a bad path or a missing label, ends here. It is
				// reported as one fixed error entry, and the original message is not kept.
				WriteEventLog(RexLogger.LogLevel.Error, "Write error to log file", RexLogger.LogDestination.None);
			}
		}

		/// <summary>
		/// Log message to the event log
		/// </summary>
		/// <param name="logLevel">Log level</param>
		/// <param name="message">Developer message</param>
		/// <param name="destination">Event log category</param>
		/// <returns>True if successful</returns>
		protected bool WriteEventLog(RexLogger.LogLevel logLevel, string message, RexLogger.LogDestination destination) {
			try {
				EventLog eventLog = new EventLog();
				// The source is only registered when neither the log nor a log named after the
				// source exists. Creating an event source normally needs administrator rights, so
				// in that case this throws and the method returns false.
				if (!EventLog.Exists(LogName) && !EventLog.Exists(sourceName)) {
					System.Diagnostics.EventSourceCreationData sourceData = new EventSourceCreationData(sourceName, LogName);
					EventLog.CreateEventSource(sourceData);
					eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteOlder, 1);
				}
				// Entries are written under the fixed prefix source, while the per-engine source
				// name is put into the message text instead.
				eventLog.Source = SourcePrefix;
				eventLog.Log = LogName;
				// Trace, Debug and None keep the default Information type. Fatal is raised to
				// Error and forced into the Detail category whatever the caller passed.
				System.Diagnostics.EventLogEntryType entryType = EventLogEntryType.Information;
				var category = destination;
				RexLogger.LogLevel priority = logLevel;
				switch (priority) {
					case RexLogger.LogLevel.Warning:
						entryType = EventLogEntryType.Warning;
						break;
					case RexLogger.LogLevel.Info:
						entryType = EventLogEntryType.Information;
						break;
					case RexLogger.LogLevel.Error:
						entryType = EventLogEntryType.Error;
						break;
					case RexLogger.LogLevel.Fatal:
						entryType = EventLogEntryType.Error;
						category = RexLogger.LogDestination.Detail;
						break;
				}
				// The category is the enum value cast to short: None gives 0 and Detail gives 1.
				// The event ID is always 0.
				eventLog.WriteEntry(sourceName + " - " + message, entryType, 0, (short)category);
				return true;
			} catch {
			}
			return false;
		}

		/// <summary>
		/// Init singleton engine
		/// </summary>
		/// <param name="label"></param>
		private void SetSource(string label) {
			if (label == "") {
				label = Assembly.GetExecutingAssembly().GetName().Name;
			}
			// The label "Engine" gives the source "AREX.Engine". An empty label gives "AREX."
			// followed by the assembly name.
			sourceName = "AREX." + label;
		}

		/// <summary>
		/// Shorthand to write the message with the current level
		/// </summary>
		/// <param name="message"></param>
		private void WriteAtCurrentLevel(string message) {
			WriteEntry(level, message, RexLogger.LogDestination.None);
		}
	}
}
