/*
 * Extend options run from 0 to 3, and selrozo_acExtendNone, at zero, is the default.
 */
namespace DrasaRex
{
    public enum ESelrozoAcExtendOption
    {
        selrozo_acExtendBoth = 3,
        selrozo_acExtendNone = 0,
        selrozo_acExtendOtherEntity = 2,
        selrozo_acExtendThisEntity = 1,
    }
}
