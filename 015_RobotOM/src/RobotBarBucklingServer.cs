namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("907CF0C8-4A9B-572A-BE6C-7680902B6E8A"), CoClass(typeof(RobotBarBucklingServerClass))]
    public interface RobotBarBucklingServer : IRobotBarBucklingServer
    {
    }
}
