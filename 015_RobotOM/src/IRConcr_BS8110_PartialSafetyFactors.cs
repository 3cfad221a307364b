/*
 * Picks between two BS8110 partial safety factor sets: the 1985 set is 0 and the 1997 set is 1.
 * These implicit values are what COM sees.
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

    public enum IRConcr_BS8110_PartialSafetyFactors
    {
        I_BS8110_PSF_1985,
        I_BS8110_PSF_1997
    }
}
