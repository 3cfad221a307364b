/*
 * Declares a three-member enum inside a static class, where Numeric is 0, Integer is 1 and Text is
 * 2.
 */
namespace DataTypes
{
	internal static class DataTypes2
	{
		public enum DataKind
		{
			Numeric,
			Integer,
			Text
		}
	}
}
