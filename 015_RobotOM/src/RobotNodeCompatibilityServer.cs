namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("07E84B04-C6AA-11D4-B890-0050DA76755E"), CoClass(typeof(RobotNodeCompatibilityServerClass))]
    public interface RobotNodeCompatibilityServer : IRobotNodeCompatibilityServer
    {
    }
}
