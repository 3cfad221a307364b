namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotModalAnalysisLimitsClass, whose default interface is IRobotModalAnalysisLimits.
    /// </summary>
    [ComImport, Guid("9147DC32-A0DD-11D4-A3A2-00105ADE99A8"), CoClass(typeof(RobotModalAnalysisLimitsClass))]
    public interface RobotModalAnalysisLimits : IRobotModalAnalysisLimits
    {
    }
}
