/*
 * Keyboard priority codes run from 0 to 2, and selrozo_acKeyboardRunningObjSnap, at zero, is the
 * default.
 */
namespace DrasaRex
{
    public enum ESelrozoAcKeyboardPriority
    {
        selrozo_acKeyboardEntry = 1,
        selrozo_acKeyboardEntryExceptScripts = 2,
        selrozo_acKeyboardRunningObjSnap = 0,
    }
}
