namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("3516D052-54B1-11D4-B842-0050DA76755E"), CoClass(typeof(RobotEigenvectorsServerClass))]
    public interface RobotEigenvectorsServer : IRobotEigenvectorsServer
    {
    }
}
