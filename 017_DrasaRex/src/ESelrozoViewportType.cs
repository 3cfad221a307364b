/*
 * SELROZO_VT_RBCR_DEFAULT, at zero, is the only value below SELROZO_VT_MAX at 1.
 */
namespace DrasaRex
{
    public enum ESelrozoViewportType
    {
        SELROZO_VT_RBCR_DEFAULT = 0,
        SELROZO_VT_MAX = 1,
    }
}
