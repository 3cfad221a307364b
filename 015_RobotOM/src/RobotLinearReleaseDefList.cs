namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLinearReleaseDefListClass, whose default interface is IRobotLinearReleaseDefList.
    /// </summary>
    [ComImport, Guid("432DD6F4-1C8A-4262-A37E-993861B40DC8"), CoClass(typeof(RobotLinearReleaseDefListClass))]
    public interface RobotLinearReleaseDefList : IRobotLinearReleaseDefList
    {
    }
}
