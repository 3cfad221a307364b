/*
 * Lists the four PN84 humidity types, numbered 0 to 3 in declaration order, ending with
 * I_CPN84HT_WATER = 3.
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

    public enum IRConcr_PN84_HumidityType
    {
        I_CPN84HT_40,
        I_CPN84HT_40_75,
        I_CPN84HT_75,
        I_CPN84HT_WATER
    }
}
