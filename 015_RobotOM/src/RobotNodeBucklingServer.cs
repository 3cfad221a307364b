namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNodeBucklingServerClass, whose default interface is IRobotNodeBucklingServer.
    /// </summary>
    [ComImport, Guid("203AE946-C29D-11D3-B7B3-0050DA76755E"), CoClass(typeof(RobotNodeBucklingServerClass))]
    public interface RobotNodeBucklingServer : IRobotNodeBucklingServer
    {
    }
}
