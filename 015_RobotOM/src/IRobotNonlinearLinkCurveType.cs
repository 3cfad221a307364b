/*
 * Eight curve shapes numbered 1 to 8, with I_NLCT_CUSTOM last; native code sees only the numbers.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNonlinearLinkCurveType
    {
        I_NLCT_LINEAR = 1,
        I_NLCT_B_LINEAR = 2,
        I_NLCT_PARABOLIC = 3,
        I_NLCT_PARABOLIC_EC2 = 4,
        I_NLCT_PERFECTLY_PLASTIC = 5,
        I_NLCT_PLASTIC_WITH_HARDENING = 6,
        I_NLCT_GAP_HOOK = 7,
        I_NLCT_CUSTOM = 8,
    }
}
