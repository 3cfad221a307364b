/*
 * Internal enum with two members: Member0 as zero and Member1 as one.
 */
namespace Toggles
{
    internal enum ToggleKind
    {
        Member0 = 0,
        Member1 = 1
    }
}
