namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNodeRigidLinkServerClass, whose default interface is IRobotNodeRigidLinkServer.
    /// </summary>
    [ComImport, Guid("C0EB8034-BAD3-11D4-B884-0050DA76755E"), CoClass(typeof(RobotNodeRigidLinkServerClass))]
    public interface RobotNodeRigidLinkServer : IRobotNodeRigidLinkServer
    {
    }
}
