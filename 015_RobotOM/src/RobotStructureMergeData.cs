namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructureMergeDataClass, whose default interface is IRobotStructureMergeData.
    /// </summary>
    [ComImport, Guid("39D37C34-DDFD-4405-BD42-4457F14E20AC"), CoClass(typeof(RobotStructureMergeDataClass))]
    public interface RobotStructureMergeData : IRobotStructureMergeData
    {
    }
}
