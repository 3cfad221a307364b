namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("B4BD2F67-C09D-4F38-83B7-FF261369E38D"), CoClass(typeof(RobotStructureCacheClass))]
    public interface RobotStructureCache : IRobotStructureCache
    {
    }
}
