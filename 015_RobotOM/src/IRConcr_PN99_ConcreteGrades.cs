/*
 * Lists the PN99 concrete grades. I_CPN99CG_ANOTHER is -1, and the grades count up from B15 = 0,
 * so B37 = 4 and B70 = 10.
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

    public enum IRConcr_PN99_ConcreteGrades
    {
        I_CPN99CG_ANOTHER = -1,
        I_CPN99CG_B15,
        I_CPN99CG_B20,
        I_CPN99CG_B25,
        I_CPN99CG_B30,
        I_CPN99CG_B37,
        I_CPN99CG_B45,
        I_CPN99CG_B50,
        I_CPN99CG_B55,
        I_CPN99CG_B60,
        I_CPN99CG_B65,
        I_CPN99CG_B70
    }
}
