/*
 * Boolean operation codes run from 0 to 2, and selrozo_acUnion, at zero, is the default.
 */
namespace DrasaRex
{
    public enum ESelrozoAcBooleanType
    {
        selrozo_acUnion = 0,
        selrozo_acIntersection = 1,
        selrozo_acSubtraction = 2,
    }
}
