/*
 * Two model kinds numbered 1 and 2, exchanged with native code as integers.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNonlinearLinkModelType
    {
        I_NLMT_FORCE_DISPLACEMENT = 1,
        I_NLMT_MOMENT_ROTATION = 2,
    }
}
