namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("2E0F6BBC-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbGroupServerClass))]
    public interface RobotCodeCmbGroupServer : IRobotCodeCmbGroupServer
    {
    }
}
