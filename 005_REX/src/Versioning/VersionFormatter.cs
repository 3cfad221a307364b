/*
 * Turns version numbers, either the running assembly's or a given one, into short dotted text or a
 * major.minor double, parsing with en-US number rules so the result does not depend on the current
 * culture.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace Versioning
{
	internal static class VersionFormatter
	{
		public static string GetAssemblyVersion()
		{
			return GetAssemblyVersion(false);
		}

		public static string GetAssemblyVersion(bool includeRevision)
		{
			return FormatVersion(Assembly.GetExecutingAssembly().GetName().Version, includeRevision);
		}

		public static string FormatVersion(Version version)
		{
			return FormatVersion(version, false);
		}

		public static string FormatVersion(Version version, bool includeRevision)
		{
			string text = version.Major.ToString() + "." + version.Minor.ToString();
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

		public static double VersionToDouble(Version version)
		{
			return ParseInvariantDouble(version.Major.ToString() + "." + version.Minor.ToString());
		}

		public static double ParseInvariantDouble(string text)
		{
			return Convert.ToDouble(text, new CultureInfo("en-US", false).NumberFormat);
		}
	}
}
