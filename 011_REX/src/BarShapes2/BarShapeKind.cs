/*
 * Bar shape kinds numbered 0 to 12 with None at 0; the names and values from None through Loop are
 * the same as in HookKind.
 */
using System.Xml.Serialization;

namespace BarShapes2
{
    internal enum BarShapeKind: int
    {
        None = 0,
        Straight = 1,
        Hook90 = 2,
        Hook135 = 3,
        Hook180 = 4,
        Loop = 5,
        Spiral = 6,
        Stirrup = 7,
        Bent = 8,
        Closed = 9,
        Open = 10,
        Corner = 11,
        Cranked = 12,
    }
}
