/*
 * Lists the SNIP steel grades from 3 upward: A_I is 3, the A series runs to A_IIIB_Y = 10, BP_I is
 * 11, and K_19 ends the list at 15. The values 0 to 2 have no member.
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

    public enum IRConcr_SNIP_SteelGrades
    {
        I_CSNIPSG_A_I = 3,
        I_CSNIPSG_A_II,
        I_CSNIPSG_A_III,
        I_CSNIPSG_A_IV,
        I_CSNIPSG_A_V,
        I_CSNIPSG_A_VI,
        I_CSNIPSG_A_IIIB_YH,
        I_CSNIPSG_A_IIIB_Y,
        I_CSNIPSG_BP_I,
        I_CSNIPSG_B_II,
        I_CSNIPSG_BP_II,
        I_CSNIPSG_K_7,
        I_CSNIPSG_K_19
    }
}
