/*
 * Defines four levels numbered 1 to 4.
 */
namespace App.Levels
{
	internal enum Level2
	{
		Low = 1,
		/// <summary>
		/// Medium, High and Critical take 2, 3 and 4 in turn, so higher levels compare greater.
		/// </summary>
		Medium,
		High,
		Critical
	}
}
