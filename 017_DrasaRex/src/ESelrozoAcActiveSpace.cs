/*
 * selrozo_acPaperSpace is 0 and so the default, and selrozo_acModelSpace is 1.
 */
namespace DrasaRex
{
    public enum ESelrozoAcActiveSpace
    {
        selrozo_acModelSpace = 1,
        selrozo_acPaperSpace = 0,
    }
}
