using System;
using Logging;

namespace S1iX3LChVfcKalospjC
{
	/// <summary>
	/// Reports the part's failures to the base's log; a source set beforehand is put in front of
	/// the next report.
	/// </summary>
	internal static class ErrorLogger
	{
		public enum ErrorLevel
		{
			Error,
			Warning,
			Information
		}

		public enum ErrorMode
		{
			Normal,
			Critical
		}

		private static string source = "";

		/// <summary>
		/// Sets the source named in front of the next report.
		/// </summary>
		public static void x8057ad4T(string text)
		{
			source = text ?? "";
		}

		public static void Log(ErrorLevel level, string message)
		{
			Log(level, message, null);
		}

		public static void Log(ErrorLevel level, string message, Exception exception)
		{
			string text = source.Length > 0 ? source + ": " + message : message;
			Logger.LogLevel logLevel = level == ErrorLevel.Error ? Logger.LogLevel.Error : (level == ErrorLevel.Warning ? Logger.LogLevel.Warning : Logger.LogLevel.Information);
			if (exception != null)
			{
				Logger.LogAtException(logLevel, text, exception);
			}
			else
			{
				Logger.LogAt(logLevel, text);
			}
			source = "";
		}
	}
}
