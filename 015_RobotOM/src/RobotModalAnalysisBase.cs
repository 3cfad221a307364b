namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("8460B0D2-9842-11D4-A395-00105ADE99A8"), CoClass(typeof(RobotModalAnalysisBaseClass))]
    public interface RobotModalAnalysisBase : IRobotModalAnalysisBase
    {
    }
}
