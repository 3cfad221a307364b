/*
 * Lists the five BS8110 exposure ratings, numbered 0 for mild up to 4 for most severe. Member
 * order sets the integer that crosses COM, so reordering changes every stored value.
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

    public enum IRConcr_BS8110_ExposureRatings
    {
        I_BS8110_ER_MILD,
        I_BS8110_ER_MODERATE,
        I_BS8110_ER_SEVERE,
        I_BS8110_ER_VERY_SEVERE,
        I_BS8110_ER_MOST_SEVERE
    }
}
