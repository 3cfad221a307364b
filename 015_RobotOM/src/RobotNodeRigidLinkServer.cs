namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("C0EB8034-BAD3-11D4-B884-0050DA76755E"), CoClass(typeof(RobotNodeRigidLinkServerClass))]
    public interface RobotNodeRigidLinkServer : IRobotNodeRigidLinkServer
    {
    }
}
