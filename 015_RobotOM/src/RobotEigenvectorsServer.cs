namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotEigenvectorsServerClass, whose default interface is IRobotEigenvectorsServer.
    /// </summary>
    [ComImport, Guid("3516D052-54B1-11D4-B842-0050DA76755E"), CoClass(typeof(RobotEigenvectorsServerClass))]
    public interface RobotEigenvectorsServer : IRobotEigenvectorsServer
    {
    }
}
