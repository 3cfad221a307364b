namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotViewDetailedAnalysisParamsClass, whose default interface is IRobotViewDetailedAnalysisParams.
    /// </summary>
    [ComImport, Guid("87937552-7A8A-11D4-B851-0050DA76755E"), CoClass(typeof(RobotViewDetailedAnalysisParamsClass))]
    public interface RobotViewDetailedAnalysisParams : IRobotViewDetailedAnalysisParams
    {
    }
}
