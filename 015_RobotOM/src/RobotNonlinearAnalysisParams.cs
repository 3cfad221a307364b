namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearAnalysisParamsClass, whose default interface is IRobotNonlinearAnalysisParams.
    /// </summary>
    [ComImport, Guid("1291AB32-BA23-11D4-B883-0050DA76755E"), CoClass(typeof(RobotNonlinearAnalysisParamsClass))]
    public interface RobotNonlinearAnalysisParams : IRobotNonlinearAnalysisParams
    {
    }
}
