/*
 * Lists the three SNIP curing methods, numbered 0 for normal, 1 for thermal treatment and 2 for
 * autoclaves.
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

    public enum IRConcr_SNIP_CuringMethods
    {
        I_CSNIPCM_NORMAL,
        I_CSNIPCM_THERMAL_TREATMENT,
        I_CSNIPCM_AUTOCLAVES
    }
}
