/*
 * Internal enum of zero plus single bits 1, 2 and 4, combinable without overlap.
 */
namespace FlagSets
{
    internal enum FlagKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member4 = 4
    }
}
