/*
 * Internal enum of zero plus six single-bit values, 1 up to 0x20.
 */
namespace Selections
{
    internal enum SelectionKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member4 = 4,
        Member8 = 8,
        Member16 = 0x10,
        Member32 = 0x20
    }
}
