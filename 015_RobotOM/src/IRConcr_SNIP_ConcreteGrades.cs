/*
 * Lists the SNIP concrete grades with explicit, non-sequential codes. B10 to B15 are 0 to 2, B20
 * to B40 are 4 to 8, B50 to B60 are 9 to 11, B7_5 is 13 and B45 is 14. Comparing values
 * numerically therefore does not follow grade order, and 3 and 12 are not named.
 */
namespace RobotOM
{
    using System;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    public enum IRConcr_SNIP_ConcreteGrades
    {
        I_CSNIPCG_B7_5 = 13,
        I_CSNIPCG_B10 = 0,
        I_CSNIPCG_B12_5,
        I_CSNIPCG_B15,
        I_CSNIPCG_B20 = 4,
        I_CSNIPCG_B25,
        I_CSNIPCG_B30,
        I_CSNIPCG_B35,
        I_CSNIPCG_B40,
        I_CSNIPCG_B45 = 14,
        I_CSNIPCG_B50 = 9,
        I_CSNIPCG_B55,
        I_CSNIPCG_B60
    }
}
