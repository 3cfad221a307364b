/*
 * Paper unit codes run from 0 to 2, and selrozo_acInches, at zero, is the default.
 */
namespace DrasaRex
{
    public enum ESelrozoAcPlotPaperUnits
    {
        selrozo_acInches = 0,
        selrozo_acMillimeters = 1,
        selrozo_acPixels = 2,
    }
}
