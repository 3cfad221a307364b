namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotModalWithStaticForcesAnalysisParamsClass, whose default interface is IRobotModalWithStaticForcesAnalysisParams.
    /// </summary>
    [ComImport, Guid("23B1A842-D01C-11D4-B897-0050DA76755E"), CoClass(typeof(RobotModalWithStaticForcesAnalysisParamsClass))]
    public interface RobotModalWithStaticForcesAnalysisParams : IRobotModalWithStaticForcesAnalysisParams
    {
    }
}
