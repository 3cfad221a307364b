namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructureCacheClass, whose default interface is IRobotStructureCache.
    /// </summary>
    [ComImport, Guid("B4BD2F67-C09D-4F38-83B7-FF261369E38D"), CoClass(typeof(RobotStructureCacheClass))]
    public interface RobotStructureCache : IRobotStructureCache
    {
    }
}
