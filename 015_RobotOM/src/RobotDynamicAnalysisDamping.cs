namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotDynamicAnalysisDampingClass, whose default interface is IRobotDynamicAnalysisDamping.
    /// </summary>
    [ComImport, Guid("E1F3F70C-5F5E-490D-8DEE-AFC26E6EE4E9"), CoClass(typeof(RobotDynamicAnalysisDampingClass))]
    public interface RobotDynamicAnalysisDamping : IRobotDynamicAnalysisDamping
    {
    }
}
