/*
 * Gives a member's position in the adjoin model: 1 for normal and 2 for rotated by 90 degrees.
 * Zero is not named.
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

    public enum IRDimAdjoinMembPos
    {
        I_DAMP_POSITION_NORMAL = 1,
        I_DAMP_POSITION_90ROTATED = 2
    }
}
