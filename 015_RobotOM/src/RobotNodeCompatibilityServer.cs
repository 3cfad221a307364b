namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNodeCompatibilityServerClass, whose default interface is IRobotNodeCompatibilityServer.
    /// </summary>
    [ComImport, Guid("07E84B04-C6AA-11D4-B890-0050DA76755E"), CoClass(typeof(RobotNodeCompatibilityServerClass))]
    public interface RobotNodeCompatibilityServer : IRobotNodeCompatibilityServer
    {
    }
}
