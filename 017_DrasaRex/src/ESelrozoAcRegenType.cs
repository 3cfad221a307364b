/*
 * selrozo_acActiveViewport is 0 and the default, and selrozo_acAllViewports is 1.
 */
namespace DrasaRex
{
    public enum ESelrozoAcRegenType
    {
        selrozo_acActiveViewport = 0,
        selrozo_acAllViewports = 1,
    }
}
