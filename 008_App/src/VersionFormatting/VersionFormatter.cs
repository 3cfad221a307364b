/*
 * Turns assembly versions into dotted strings or a major.minor double; the executing-version
 * helpers read the running assembly, and every string path goes through FormatVersionWithRevision.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace VersionFormatting
{
	internal static class VersionFormatter
	{
		public static string GetShortVersion()
		{
			return GetExecutingVersion(forLicenseDefinition: false);
		}

		public static string GetExecutingVersion(bool forLicenseDefinition)
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			return FormatVersionWithRevision(version, forLicenseDefinition);
		}

		public static string FormatVersion(Version a)
		{
			return FormatVersionWithRevision(a, forLicenseDefinition: false);
		}

		public static string FormatVersionWithRevision(Version a, bool forLicenseDefinition)
		{
			string text = a.Major.ToString() + "." + a.Minor;
			if (a.Build != 0)
			{
				text = text + "." + a.Build;
			}
			if (forLicenseDefinition && a.Revision != 0)
			{
				text = text + "." + a.Revision;
			}
			return text;
		}

		public static double GetVersionAsDouble(Version a)
		{
			return ParseInvariantDouble(a.Major.ToString() + "." + a.Minor);
		}

		public static double ParseInvariantDouble(string a)
		{
			// The fixed en-US number format, which ignores user overrides, makes '.' the decimal
			// separator whatever the current culture.
			return Convert.ToDouble(a, new CultureInfo("en-US", useUserOverride: false).NumberFormat);
		}
	}
}
