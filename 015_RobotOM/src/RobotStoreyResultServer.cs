namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStoreyResultServerClass, whose default interface is IRobotStoreyResultServer.
    /// </summary>
    [ComImport, Guid("903278F0-7DE7-4800-BFBB-71B2241D32C2"), CoClass(typeof(RobotStoreyResultServerClass))]
    public interface RobotStoreyResultServer : IRobotStoreyResultServer
    {
    }
}
