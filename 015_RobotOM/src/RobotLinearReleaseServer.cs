namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLinearReleaseServerClass, whose default interface is IRobotLinearReleaseServer.
    /// </summary>
    [ComImport, Guid("4F7AA0C2-AA40-11D4-B879-0050DA76755E"), CoClass(typeof(RobotLinearReleaseServerClass))]
    public interface RobotLinearReleaseServer : IRobotLinearReleaseServer
    {
    }
}
