namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarBucklingServerClass, whose default interface is IRobotBarBucklingServer.
    /// </summary>
    [ComImport, Guid("907CF0C8-4A9B-572A-BE6C-7680902B6E8A"), CoClass(typeof(RobotBarBucklingServerClass))]
    public interface RobotBarBucklingServer : IRobotBarBucklingServer
    {
    }
}
