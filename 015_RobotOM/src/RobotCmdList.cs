namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCmdListClass, whose default interface is IRobotCmdList.
    /// </summary>
    [ComImport, Guid("CE4DE4E4-1114-11D4-B7F6-0050DA76755E"), CoClass(typeof(RobotCmdListClass))]
    public interface RobotCmdList : IRobotCmdList
    {
    }
}
