/*
 * Defines a three-step level scale nested in a static class.
 */
namespace App.Options
{
	internal static class OptionSet
	{
		/// <summary>
		/// Implicit values are 0, 1, 2, so comparisons follow declaration order.
		/// </summary>
		public enum Level
		{
			Low,
			Medium,
			High
		}
	}
}
