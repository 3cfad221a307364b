/*
 * Color method codes run from 192 to 197 but skip 196. No member is zero, so
 * default(ESelrozoAcColorMethod) has no name.
 */
namespace DrasaRex
{
    public enum ESelrozoAcColorMethod
    {
        selrozo_acColorMethodByLayer = 192,
        selrozo_acColorMethodByBlock = 193,
        selrozo_acColorMethodByRGB = 194,
        selrozo_acColorMethodByACI = 195,
        selrozo_acColorMethodForeground = 197,
    }
}
