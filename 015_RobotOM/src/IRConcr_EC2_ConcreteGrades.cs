/*
 * Lists the EC2 concrete grades. I_CEC2CG_AUTOMATIC is -1 and sits outside the numbered grades,
 * which run from C12_15 = 0 to C50_60 = 8. For example, C30_37 counts up to 4.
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

    public enum IRConcr_EC2_ConcreteGrades
    {
        I_CEC2CG_AUTOMATIC = -1,
        I_CEC2CG_C12_15,
        I_CEC2CG_C16_20,
        I_CEC2CG_C20_25,
        I_CEC2CG_C25_30,
        I_CEC2CG_C30_37,
        I_CEC2CG_C35_45,
        I_CEC2CG_C40_50,
        I_CEC2CG_C45_55,
        I_CEC2CG_C50_60
    }
}
