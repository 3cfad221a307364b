namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbGroupServerClass, whose default interface is IRobotCodeCmbGroupServer.
    /// </summary>
    [ComImport, Guid("2E0F6BBC-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbGroupServerClass))]
    public interface RobotCodeCmbGroupServer : IRobotCodeCmbGroupServer
    {
    }
}
