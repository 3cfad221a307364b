using System;
using Logging;

namespace SlabOpeningAddIn
{
    /// <summary>
    /// Reports the part's failures to the base's log: a message set beforehand is put in front of
    /// the next report.
    /// </summary>
    internal static class ErrorLogger
    {
        public enum ErrorKind
        {
            Exception,
            Error,
            Warning
        }

        private static string message = "";

        public static void SetMessage(string text)
        {
            message = text ?? "";
        }

        public static void Report(ErrorKind kind, string text, Exception exception)
        {
            string full = message.Length > 0 ? message + " " + text : text;
            Logger.LogLevel level = kind == ErrorKind.Warning ? Logger.LogLevel.Warning : Logger.LogLevel.Error;
            if (exception != null)
            {
                Logger.LogAtException(level, full, exception);
            }
            else
            {
                Logger.LogAt(level, full);
            }
            message = "";
        }
    }
}
