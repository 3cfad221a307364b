namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFiniteElementNodesClass, whose default interface is IRobotFiniteElementNodes.
    /// </summary>
    [ComImport, Guid("78AFC7B4-C43A-11D4-B88D-0050DA76755E"), CoClass(typeof(RobotFiniteElementNodesClass))]
    public interface RobotFiniteElementNodes : IRobotFiniteElementNodes
    {
    }
}
