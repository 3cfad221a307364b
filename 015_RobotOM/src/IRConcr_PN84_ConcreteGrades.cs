/*
 * Lists the PN84 concrete grades. I_CPN84CG_ANOTHER is -1, and the named grades count up from B10
 * = 0, so B20 = 4 and B65 = 12.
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

    public enum IRConcr_PN84_ConcreteGrades
    {
        I_CPN84CG_ANOTHER = -1,
        I_CPN84CG_B10,
        I_CPN84CG_B12_5,
        I_CPN84CG_B15,
        I_CPN84CG_B17_5,
        I_CPN84CG_B20,
        I_CPN84CG_B25,
        I_CPN84CG_B30,
        I_CPN84CG_B35,
        I_CPN84CG_B40,
        I_CPN84CG_B50,
        I_CPN84CG_B55,
        I_CPN84CG_B60,
        I_CPN84CG_B65
    }
}
