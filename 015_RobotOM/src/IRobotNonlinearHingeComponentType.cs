/*
 * Seven component values numbered 1 to 7, starting at 1 rather than 0.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNonlinearHingeComponentType
    {
        I_NHCT_FX = 1,
        I_NHCT_FY = 2,
        I_NHCT_FZ = 3,
        I_NHCT_MX = 4,
        I_NHCT_MY = 5,
        I_NHCT_MZ = 6,
        I_NHCT_SX = 7,
    }
}
