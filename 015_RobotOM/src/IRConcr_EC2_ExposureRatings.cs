/*
 * Lists nine EC2 exposure ratings, numbered 0 for class 1 through 8 for 5C in declaration order.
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

    public enum IRConcr_EC2_ExposureRatings
    {
        I_CEC2ER_1,
        I_CEC2ER_2A,
        I_CEC2ER_2B,
        I_CEC2ER_3,
        I_CEC2ER_4A,
        I_CEC2ER_4B,
        I_CEC2ER_5A,
        I_CEC2ER_5B,
        I_CEC2ER_5C
    }
}
