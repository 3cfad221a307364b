namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("39D37C34-DDFD-4405-BD42-4457F14E20AC"), CoClass(typeof(RobotStructureMergeDataClass))]
    public interface RobotStructureMergeData : IRobotStructureMergeData
    {
    }
}
