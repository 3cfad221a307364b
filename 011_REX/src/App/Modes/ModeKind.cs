/*
 * Names two modes as a two-value enum.
 */
namespace App.Modes
{
	internal enum ModeKind
	{
		/// <summary>
		/// Standard is 0, so it is the default value.
		/// </summary>
		Standard,
		Alternate
	}
}
