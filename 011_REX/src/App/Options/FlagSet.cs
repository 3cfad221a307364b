/*
 * Gives each option a distinct bit, so values can be combined.
 */
namespace App.Options
{
	internal enum FlagSet
	{
		None,
		/// <summary>
		/// First is 1 and Second is 2, so First | Second is 3.
		/// </summary>
		First,
		Second,
		Third = 4,
		Fourth = 8,
		FREE = 16
	}
}
