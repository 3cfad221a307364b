namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotViewDetailedAnalysisClass, whose default interface is IRobotViewDetailedAnalysis.
    /// </summary>
    [ComImport, Guid("E6706892-77FF-11D4-B84E-0050DA76755E"), CoClass(typeof(RobotViewDetailedAnalysisClass))]
    public interface RobotViewDetailedAnalysis : IRobotViewDetailedAnalysis
    {
    }
}
