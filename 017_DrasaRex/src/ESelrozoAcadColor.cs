/*
 * Named colors cover 0 to 7 plus selrozo_acByLayer at 256. Values 8 to 255 have no names but still
 * cast, and selrozo_acByBlock, at zero, is the default. Value 1 has eight names and 256 has five,
 * so ToString may return any of them.
 */
namespace DrasaRex
{
    public enum ESelrozoAcadColor
    {
        selrozo_acByBlock = 0,
        selrozo_acRed = 1,
        selrozo_acYellow = 2,
        selrozo_acGreen = 3,
        selrozo_acCyan = 4,
        selrozo_acBlue = 5,
        selrozo_acMagenta = 6,
        selrozo_acWhite = 7,
        selrozo_acByLayer = 256,
        // Names the parts use for the values above.
        CRED = selrozo_acRed,
        SELROZO_COLOR_RED = selrozo_acRed,
        SELROZO_RED = selrozo_acRed,
        cRed = selrozo_acRed,
        eSelrozoAcadColor_1 = selrozo_acRed,
        rbctacRed = selrozo_acRed,
        selrozoRed = selrozo_acRed,
        EBBT_LAYER = selrozo_acByLayer,
        SELROZO_ACAD_COLOR_BYLAYER = selrozo_acByLayer,
        SELROZO_AC_ByLayer = selrozo_acByLayer,
        acByLayer = selrozo_acByLayer,
    }
}
