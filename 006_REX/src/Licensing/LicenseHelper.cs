using Autodesk.REX.Common;
using REX.Common;

namespace Licensing
{
    /// <summary>
    /// Licence gate of the drawing: it asks the framework for the extension's licence level and
    /// is open for any licensed level, closed when the framework reports none (Cood).
    /// </summary>
    internal static class LicenseHelper
    {
        public static bool LicenseIsEnabled(REXExtension extension)
        {
            return extension.System.Level != REXLevel.Cood;
        }
    }
}
