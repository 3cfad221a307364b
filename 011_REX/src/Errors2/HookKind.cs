/*
 * Hook kinds from None at 0 to Loop at 5, with the same names and values as BarShapeKind.
 */
using System.Xml.Serialization;

namespace Errors2
{
    internal enum HookKind: int
    {
        None = 0,
        Straight = 1,
        Hook90 = 2,
        Hook135 = 3,
        Hook180 = 4,
        Loop = 5,
    }
}
