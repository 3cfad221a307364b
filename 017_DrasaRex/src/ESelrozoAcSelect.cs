/*
 * Selection modes run from 0 to 7 and are declared out of value order.
 * selrozo_acSelectionSetWindow, at zero, is the default, and acsAll is a second name for 5.
 */
namespace DrasaRex
{
    public enum ESelrozoAcSelect
    {
        selrozo_acSelectionSetAll = 5,
        selrozo_acSelectionSetCrossing = 1,
        selrozo_acSelectionSetCrossingPolygon = 7,
        selrozo_acSelectionSetFence = 2,
        selrozo_acSelectionSetLast = 4,
        selrozo_acSelectionSetPrevious = 3,
        selrozo_acSelectionSetWindow = 0,
        selrozo_acSelectionSetWindowPolygon = 6,
        // Names the parts use for the values above.
        acsAll = selrozo_acSelectionSetAll,
    }
}
