/*
 * Turns a Version into dotted text, or into a major.minor number. The text always has major and
 * minor, and adds the revision only when asked and nonzero.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace App.Versioning
{
	internal static class VersionInfo
	{
		public static string GetExecutingVersionText()
		{
			return VersionInfo.GetExecutingVersionText(false);
		}

		public static string GetExecutingVersionText(bool includeRevision)
		{
			return VersionInfo.FormatVersion(Assembly.GetExecutingAssembly().GetName().Version, includeRevision);
		}

		public static string FormatVersion(Version version)
		{
			return VersionInfo.FormatVersion(version, false);
		}

		public static string FormatVersion(Version version, bool includeRevision)
		{
			string str = string.Concat(version.Major.ToString(), ".", version.Minor.ToString());
			if (version.Build != 0 || (includeRevision && version.Revision != 0))
			{
				str = string.Concat(str, ".", version.Build);
			}
			if (includeRevision && version.Revision != 0)
			{
				str = string.Concat(str, ".", version.Revision);
			}
			return str;
		}

		public static double GetMajorMinorAsDouble(Version version)
		{
			// Minor becomes the fraction digits, so version 2.10 yields 2.1.
			return VersionInfo.ParseInvariantDouble(string.Concat(version.Major.ToString(), ".", version.Minor.ToString()));
		}

		public static double ParseInvariantDouble(string text)
		{
			// US English number format reads the dot as the decimal separator on any machine
			// culture.
			return Convert.ToDouble(text, (new CultureInfo("en-US", false)).NumberFormat);
		}
	}
}
