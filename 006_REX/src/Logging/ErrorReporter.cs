using System;
using System.Diagnostics;

namespace Logging
{
    /// <summary>
    /// Writes diagnostic lines of the extension to the trace listeners and to the error stream.
    /// </summary>
    internal static class ErrorReporter
    {
        public enum eTypes
        {
            Debug,
            Info,
            Warning,
            Error
        }

        public enum ErrorReportMode
        {
            Normal,
            Critical
        }

        public enum LanguageItemExc
        {
            Error,
            Warning
        }

        public static void WriteMessage(string message)
        {
            Write(message);
        }

        public static void WriteMessage(eTypes type, string message, Exception exception)
        {
            Write(type + ": " + message + (exception != null ? " " + exception : ""));
        }

        public static void Warning(string message)
        {
            Write(eTypes.Warning + ": " + message);
        }

        public static void WriteExceptionLine(LanguageItemExc item, string message, Exception exception)
        {
            Write(item + ": " + message + (exception != null ? " " + exception.Message : ""));
        }

        private static void Write(string line)
        {
            Trace.WriteLine(line);
            Console.Error.WriteLine(line);
        }
    }
}
