namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D8710336-0DA6-4A25-BB70-DAA48157C822"), CoClass(typeof(RobotObjMeshClass))]
    public interface RobotObjMesh : IRobotObjMesh
    {
    }
}
