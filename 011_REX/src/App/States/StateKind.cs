/*
 * Names the two states an item can be in.
 */
namespace App.States
{
	internal enum StateKind
	{
		/// <summary>
		/// Disabled is 0, so an unset StateKind reads as Disabled.
		/// </summary>
		Disabled,
		Enabled
	}
}
