/*
 * Coordinate system codes run from 0 to 4, and selrozo_acWorld, at zero, is the default.
 */
namespace DrasaRex
{
    public enum ESelrozoAcCoordinateSystem
    {
        selrozo_acDisplayDCS = 2,
        selrozo_acOCS = 4,
        selrozo_acPaperSpaceDCS = 3,
        selrozo_acUCS = 1,
        selrozo_acWorld = 0,
    }
}
