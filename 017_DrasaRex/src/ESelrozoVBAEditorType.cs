/*
 * VET_DEFAULT, at zero, is the only value below VET_MAX at 1.
 */
namespace DrasaRex
{
    public enum ESelrozoVBAEditorType
    {
        VET_DEFAULT = 0,
        VET_MAX = 1,
    }
}
