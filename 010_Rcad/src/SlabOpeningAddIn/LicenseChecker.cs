using Autodesk.REX.Common;
using REX.Common;

namespace SlabOpeningAddIn
{
    /// <summary>
    /// Licence gate of the detailing program drawing: open for any licence level the framework
    /// reports for the extension, closed when it reports none.
    /// </summary>
    internal static class LicenseChecker
    {
        public static bool CheckLicense(REXExtension extension)
        {
            return extension.System.Level != REXLevel.Cood;
        }
    }
}
