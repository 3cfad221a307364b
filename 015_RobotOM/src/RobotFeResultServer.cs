namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFeResultServerClass, whose default interface is IRobotFeResultServer.
    /// </summary>
    [ComImport, Guid("B65378E2-192C-11D5-B8DE-0050DA76755E"), CoClass(typeof(RobotFeResultServerClass))]
    public interface RobotFeResultServer : IRobotFeResultServer
    {
    }
}
