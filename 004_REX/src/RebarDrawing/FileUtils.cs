using System.IO;
using REX.Common;
using Rcad.Common;

namespace RebarDrawing
{
    /// <summary>
    /// Where the settings of the last drawing run are kept: one file per extension in the
    /// user's folder.
    /// </summary>
    internal static class FileUtils
    {
        public static string GetDefaultFileDataPath(REXExtension extension, RCADSystem system, string extensionName)
        {
            string folder = extension.System.UserFolder();
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.GetTempPath();
            }
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return Path.Combine(folder, extensionName + "_Defaults.rxd");
        }
    }
}
