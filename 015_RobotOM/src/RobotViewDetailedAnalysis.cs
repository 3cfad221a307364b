namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E6706892-77FF-11D4-B84E-0050DA76755E"), CoClass(typeof(RobotViewDetailedAnalysisClass))]
    public interface RobotViewDetailedAnalysis : IRobotViewDetailedAnalysis
    {
    }
}
