/*
 * Two kinds numbered from 1, so a default Kind of 0 matches no member.
 */
namespace Modes
{
    internal enum Kind
    {
        Primary = 1,
        Secondary = 2,
    }
}
