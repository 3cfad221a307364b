using System.Globalization;

namespace CultureHelpers
{
	/// <summary>
	/// The culture numbers are read and written in: the user's current culture.
	/// </summary>
	internal static class CultureSource
	{
		public static CultureInfo GetCulture()
		{
			return CultureInfo.CurrentCulture;
		}
	}
}
