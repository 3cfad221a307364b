/*
 * Two-valued direction, with Forward at 0 and so the default.
 */
namespace Alignments
{
    internal enum Direction
    {
        Forward = 0,
        Backward = 1,
    }
}
