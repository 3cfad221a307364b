/*
 * Internal enum of thirteen consecutive values from 0 through 12, with no gaps, so validity
 * reduces to a range check.
 */
namespace Sequences
{
    internal enum SequenceKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member3 = 3,
        Member4 = 4,
        Member5 = 5,
        Member6 = 6,
        Member7 = 7,
        Member8 = 8,
        Member9 = 9,
        Member10 = 10,
        Member11 = 11,
        Member12 = 12
    }
}
