namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1291AB32-BA23-11D4-B883-0050DA76755E"), CoClass(typeof(RobotNonlinearAnalysisParamsClass))]
    public interface RobotNonlinearAnalysisParams : IRobotNonlinearAnalysisParams
    {
    }
}
