/*
 * Names two channel kinds, numbered from 1 rather than 0.
 */
namespace App.Channels
{
	internal enum ChannelKind
	{
		/// <summary>
		/// An unset ChannelKind holds 0, which matches no member.
		/// </summary>
		Primary = 1,
		Secondary = 2
	}
}
