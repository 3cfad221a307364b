using System.IO;
using REX.Common;
using Rcad.Common;

namespace DataPaths
{
    /// <summary>
    /// Where the settings of the last drawing run are kept: one file per module in the user's
    /// folder.
    /// </summary>
    internal static class DataPathResolver
    {
        public static string GetDataFilePath(REXExtension ext, RCADSystem system, string moduleName)
        {
            string folder = ext.System.UserFolder();
            if (string.IsNullOrEmpty(folder))
                folder = Path.GetTempPath();
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            return Path.Combine(folder, moduleName + "_LastSettings.rxd");
        }
    }
}
