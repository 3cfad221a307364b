namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("903278F0-7DE7-4800-BFBB-71B2241D32C2"), CoClass(typeof(RobotStoreyResultServerClass))]
    public interface RobotStoreyResultServer : IRobotStoreyResultServer
    {
    }
}
