/*
 * Lists four Italian EC2 steel grades, numbered 0 for FE_B_22 through 3 for FE_B_44.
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

    public enum IRConcr_EC2_ITALIAN_SteelGrades
    {
        I_CEC2ITSG_FE_B_22,
        I_CEC2ITSG_FE_B_32,
        I_CEC2ITSG_FE_B_38,
        I_CEC2ITSG_FE_B_44
    }
}
