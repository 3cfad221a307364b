namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("23B1A842-D01C-11D4-B897-0050DA76755E"), CoClass(typeof(RobotModalWithStaticForcesAnalysisParamsClass))]
    public interface RobotModalWithStaticForcesAnalysisParams : IRobotModalWithStaticForcesAnalysisParams
    {
    }
}
