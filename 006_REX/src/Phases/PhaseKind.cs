/*
 * Internal enum of six consecutive values running from 0 to 5.
 */
namespace Phases
{
    internal enum PhaseKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member3 = 3,
        Member4 = 4,
        Member5 = 5
    }
}
