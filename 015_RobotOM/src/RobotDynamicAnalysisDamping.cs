namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E1F3F70C-5F5E-490D-8DEE-AFC26E6EE4E9"), CoClass(typeof(RobotDynamicAnalysisDampingClass))]
    public interface RobotDynamicAnalysisDamping : IRobotDynamicAnalysisDamping
    {
    }
}
