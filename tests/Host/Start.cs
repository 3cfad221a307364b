using System;
using System.IO;
using System.Reflection;
using Autodesk.REX.Common;

namespace Scientific.Tests.Start
{
    /// <summary>Runs the start (stubs/Host) with a command line, as a user runs Host.exe.</summary>
    internal static class Start
    {
        public static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(Start).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        /// <summary>A new empty output folder.</summary>
        public static string Out()
        {
            string dir = Path.Combine(Path.GetTempPath(), "start-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The start's exit code; the framework's process-wide state is reset after it.</summary>
        public static int Run(params string[] args)
        {
            REXEnvironment.Messages.Clear();
            try
            {
                MethodInfo main = Assembly.Load("Host").GetType("Host.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                return (int)main.Invoke(null, new object[] { args });
            }
            finally
            {
                REXEnvironment.AutoRun = false;
                REXEnvironment.ExtensionName = null;
            }
        }
    }
}
