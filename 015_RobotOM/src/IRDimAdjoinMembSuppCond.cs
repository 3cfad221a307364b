/*
 * Gives the support conditions for an adjoining member: 1 for pinned, 2 for stiffened and 3 for
 * mixed.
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

    public enum IRDimAdjoinMembSuppCond
    {
        I_DAMSC_SUPPCOND_PINNED = 1,
        I_DAMSC_SUPPCOND_STIFFENED = 2,
        I_DAMSC_SUPPCOND_MIXED = 3
    }
}
