/*
 * Three axis sides numbered 1 to 3; I_NLSAT_ANY serves as a default elsewhere.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNonlinearLinkSemiAxisType
    {
        I_NLSAT_POSITIVE = 1,
        I_NLSAT_NEGATIVE = 2,
        I_NLSAT_ANY = 3,
    }
}
