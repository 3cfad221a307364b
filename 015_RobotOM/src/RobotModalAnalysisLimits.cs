namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9147DC32-A0DD-11D4-A3A2-00105ADE99A8"), CoClass(typeof(RobotModalAnalysisLimitsClass))]
    public interface RobotModalAnalysisLimits : IRobotModalAnalysisLimits
    {
    }
}
