/*
 * Lists the SNIP concrete types from 1 (heavyweight) to 9 (cellular) in declaration order. Value
 * 0, which is also default() for this enum, matches no member, so an unset field is not a valid
 * type.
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

    public enum IRConcr_SNIP_ConcreteTypes
    {
        I_CSNIPCT_HEAVYWEIGHT = 1,
        I_CSNIPCT_FINE_GRAINED_A,
        I_CSNIPCT_FINE_GRAINED_B,
        I_CSNIPCT_FINE_GRAINED_V,
        I_CSNIPCT_LIGHTWEIGHT_SYNTHETIC_COMPACT,
        I_CSNIPCT_LIGHTWEIGHT_SYNTHETIC_COARSE_GRAINED,
        I_CSNIPCT_LIGHTWEIGHT_NATURAL_FILLER,
        I_CSNIPCT_POROUS,
        I_CSNIPCT_CELLULAR
    }
}
