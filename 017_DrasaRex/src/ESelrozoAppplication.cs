/*
 * Application codes run from 0 to 4, with SELROZO_A_MAX at 5, and SELROZO_A_SELROZO, at zero, is
 * the default. SELROZO_A_RBCR, at 1, has four further alias names.
 */
namespace DrasaRex
{
    public enum ESelrozoAppplication
    {
        SELROZO_A_SELROZO = 0,
        SELROZO_A_RBCR = 1,
        SELROZO_A_RBCS = 2,
        SELROZO_A_RBCX = 3,
        SELROZO_A_DRAW = 4,
        SELROZO_A_MAX = 5,
        // Names the parts use for the values above.
        SELROZO_APP_RBCR = SELROZO_A_RBCR,
        EAPP_ReinfObjBarBend = SELROZO_A_RBCR,
        ercAppRevitBuilding = SELROZO_A_RBCR,
        SelrozoApRexTools = SELROZO_A_RBCR,
    }
}
