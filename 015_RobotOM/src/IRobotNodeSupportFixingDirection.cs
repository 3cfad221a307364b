/*
 * Six direction values numbered 0 to 5, passed to native code as integers.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNodeSupportFixingDirection
    {
        I_NSFD_UX = 0,
        I_NSFD_UY = 1,
        I_NSFD_UZ = 2,
        I_NSFD_RX = 3,
        I_NSFD_RY = 4,
        I_NSFD_RZ = 5,
    }
}
