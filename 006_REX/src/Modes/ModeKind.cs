/*
 * Internal two-state enum with values 0 and 1.
 */
namespace Modes
{
    internal enum ModeKind
    {
        Member0 = 0,
        Member1 = 1
    }
}
