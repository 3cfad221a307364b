/*
 * Lists the PN steel grades starting at 2: A_0 = 2, A_I = 3, up to A_IIIN = 6. The values 0 and 1,
 * including the enum default, have no member.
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

    public enum IRConcr_PN_SteelGrades
    {
        I_CPNSG_A_0 = 2,
        I_CPNSG_A_I,
        I_CPNSG_A_II,
        I_CPNSG_A_III,
        I_CPNSG_A_IIIN
    }
}
