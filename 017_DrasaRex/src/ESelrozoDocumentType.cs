/*
 * SELROZO_DT_RBCR_DEFAULT, at zero, is the only value below SELROZO_DT_MAX at 1.
 */
namespace DrasaRex
{
    public enum ESelrozoDocumentType
    {
        SELROZO_DT_RBCR_DEFAULT = 0,
        SELROZO_DT_MAX = 1,
    }
}
