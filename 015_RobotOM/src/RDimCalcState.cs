namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimCalcStateClass, whose default interface is IRDimCalcState.
    /// </summary>
    [ComImport, Guid("561CF201-B42B-11D9-869E-0050DA7675E2"), CoClass(typeof(RDimCalcStateClass))]
    public interface RDimCalcState : IRDimCalcState
    {
    }
}
