/*
 * Two anchor points, with Start at 0 and so the default.
 */
namespace Anchors
{
    internal enum Anchor
    {
        Start = 0,
        End = 1,
    }
}
