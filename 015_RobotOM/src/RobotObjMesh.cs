namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjMeshClass, whose default interface is IRobotObjMesh.
    /// </summary>
    [ComImport, Guid("D8710336-0DA6-4A25-BB70-DAA48157C822"), CoClass(typeof(RobotObjMeshClass))]
    public interface RobotObjMesh : IRobotObjMesh
    {
    }
}
