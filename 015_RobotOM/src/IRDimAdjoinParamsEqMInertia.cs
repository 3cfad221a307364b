namespace RobotOM
{
    using System;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    /// <summary>
    /// Chooses how the equivalent moment of inertia is taken: 1 for minimum, 2 for average, 3 for a
    /// maximum percent and 4 for a value at a point.
    /// </summary>
    public enum IRDimAdjoinParamsEqMInertia
    {
        I_DAPEMI_MINIMUM = 1,
        I_DAPEMI_AVERAGE = 2,
        I_DAPEMI_MAXPERCENT = 3,
        I_DAPEMI_IN_POINT = 4
    }
}
