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
    /// Chooses between two CM66 amplification coefficients: K is 0 and K1 is 1.
    /// </summary>
    public enum IRDimAmplificationCM66
    {
        I_DLT_CM66_AMPLIFICATION_COEFF_K,
        I_DLT_CM66_AMPLIFICATION_COEFF_K1
    }
}
