/*
 * Rotation codes run from 0 to 3 in declared order, and selrozo_ac0degrees is the default.
 */
namespace DrasaRex
{
    public enum ESelrozoAcPlotRotation
    {
        selrozo_ac0degrees = 0,
        selrozo_ac90degrees = 1,
        selrozo_ac180degrees = 2,
        selrozo_ac270degrees = 3,
    }
}
