/*
 * Three signed values, -1, 0 and 1, exchanged with native code as integers.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNodeSupportOneDirectionFixingType
    {
        I_NSODFT_NONE = 0,
        I_NSODFT_MINUS = -1,
        I_NSODFT_PLUS = 1,
    }
}
