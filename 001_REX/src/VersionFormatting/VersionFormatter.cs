/*
 * Formats a System.Version as dotted text or as a double. The running assembly's version flows
 * through GetAssemblyVersion into FormatVersion, which writes major.minor and adds build and
 * revision only when nonzero or requested. GetVersionNumber parses major.minor back into a number
 * under en-US rules.
 */
using System;
using System.Globalization;
namespace VersionFormatting
{
    internal static class VersionFormatter
    {
        public static string GetVersionString()
        {
            return GetAssemblyVersion(false);
        }
        public static string GetAssemblyVersion(bool includeRevision)
        {
            return FormatVersion(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version, includeRevision);
        }
        public static string FormatVersionShort(Version version)
        {
            return FormatVersion(version, false);
        }
        public static string FormatVersion(Version version, bool includeRevision)
        {
            string text;
            int major = version.Major;
            text = major.ToString() + "." + version.Minor.ToString();
            if (version.Build != 0 || (includeRevision && version.Revision != 0))
            {
                text = text + "." + version.Build;
            }
            if (includeRevision && version.Revision != 0)
            {
                text = text + "." + version.Revision;
            }
            return text;
        }
        public static double GetVersionNumber(Version version)
        {
            int major = version.Major;
            return ParseInvariantDouble(major.ToString() + "." + version.Minor.ToString());
        }
        public static double ParseInvariantDouble(string value)
        {
            // Fixed en-US rules keep the dot as the decimal separator whatever the current culture
            // is.
            return Convert.ToDouble(value,
                new CultureInfo("en-US", false).NumberFormat);
        }
    }
}
