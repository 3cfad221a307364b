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
    /// Tells a one-storey frame (1) from a multi-storey frame (2).
    /// </summary>
    public enum IRDimAdjoinParamsStoreyFrame
    {
        I_DAPSF_ONE = 1,
        I_DAPSF_MULTI = 2
    }
}
