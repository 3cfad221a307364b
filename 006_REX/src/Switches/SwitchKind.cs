/*
 * Internal two-value enum whose members are 0 and 1.
 */
namespace Switches
{
    internal enum SwitchKind
    {
        Member0 = 0,
        Member1 = 1
    }
}
