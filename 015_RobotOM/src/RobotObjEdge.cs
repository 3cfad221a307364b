namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjEdgeClass, whose default interface is IRobotObjEdge.
    /// </summary>
    [ComImport, Guid("3E306750-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjEdgeClass))]
    public interface RobotObjEdge : IRobotObjEdge
    {
    }
}
