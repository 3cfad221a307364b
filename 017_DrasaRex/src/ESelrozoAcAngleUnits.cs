/*
 * Angle unit codes run from 0 to 3, and selrozo_acDegrees, at 0, is the default.
 */
namespace DrasaRex
{
    public enum ESelrozoAcAngleUnits
    {
        selrozo_acDegreeMinuteSeconds = 1,
        selrozo_acDegrees = 0,
        selrozo_acGrads = 2,
        selrozo_acRadians = 3,
    }
}
