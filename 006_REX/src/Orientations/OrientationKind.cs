/*
 * Internal enum of four sequential values, 0 through 3.
 */
namespace Orientations
{
    internal enum OrientationKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member3 = 3
    }
}
