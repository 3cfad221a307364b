/*
 * Internal enum of zero plus single bits 1, 2, 4 and 8, so values combine without overlap.
 */
namespace Bitmasks
{
    internal enum BitmaskKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member4 = 4,
        Member8 = 8
    }
}
