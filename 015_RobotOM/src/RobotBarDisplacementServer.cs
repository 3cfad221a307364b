namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("6766B52E-E4B5-5485-A472-BFA6A431DDB7"), CoClass(typeof(RobotBarDisplacementServerClass))]
    public interface RobotBarDisplacementServer : IRobotBarDisplacementServer
    {
    }
}
