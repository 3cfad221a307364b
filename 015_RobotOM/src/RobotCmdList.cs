namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("CE4DE4E4-1114-11D4-B7F6-0050DA76755E"), CoClass(typeof(RobotCmdListClass))]
    public interface RobotCmdList : IRobotCmdList
    {
    }
}
