/*
 * Lists the three SNIP exposure settings, numbered 0 for internal, 1 for external and 2 for ground
 * with variable water level.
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

    public enum IRConcr_SNIP_Exposure
    {
        I_CSNIPE_INTERNAL,
        I_CSNIPE_EXTERNAL,
        I_CSNIPE_GROUND_VARIABLE_WATER_LEVEL
    }
}
