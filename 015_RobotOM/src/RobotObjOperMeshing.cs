namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjOperMeshingClass, whose default interface is IRobotObjOperMeshing.
    /// </summary>
    [ComImport, Guid("3E30674F-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjOperMeshingClass))]
    public interface RobotObjOperMeshing : IRobotObjOperMeshing
    {
    }
}
