/*
 * Lists the three PN84 exposure ratings, numbered 0 for mild, 1 for moderate and 2 for severe or
 * leakproof.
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

    public enum IRConcr_PN84_ExposureRatings
    {
        I_CPN84ER_MILD,
        I_CPN84ER_MODERATE,
        I_CPN84ER_SEVERE_OR_LEAKPROOF
    }
}
