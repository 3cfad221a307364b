namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("203AE946-C29D-11D3-B7B3-0050DA76755E"), CoClass(typeof(RobotNodeBucklingServerClass))]
    public interface RobotNodeBucklingServer : IRobotNodeBucklingServer
    {
    }
}
