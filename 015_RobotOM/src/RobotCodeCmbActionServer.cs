namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbActionServerClass, whose default interface is IRobotCodeCmbActionServer.
    /// </summary>
    [ComImport, Guid("2E0F6BB4-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbActionServerClass))]
    public interface RobotCodeCmbActionServer : IRobotCodeCmbActionServer
    {
    }
}
