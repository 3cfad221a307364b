namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("4F7AA0C2-AA40-11D4-B879-0050DA76755E"), CoClass(typeof(RobotLinearReleaseServerClass))]
    public interface RobotLinearReleaseServer : IRobotLinearReleaseServer
    {
    }
}
