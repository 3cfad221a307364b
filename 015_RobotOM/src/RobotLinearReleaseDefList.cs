namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("432DD6F4-1C8A-4262-A37E-993861B40DC8"), CoClass(typeof(RobotLinearReleaseDefListClass))]
    public interface RobotLinearReleaseDefList : IRobotLinearReleaseDefList
    {
    }
}
