namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5D2C16E4-41F0-11D4-B823-0050DA76755E"), CoClass(typeof(RobotMassSumServerClass))]
    public interface RobotMassSumServer : IRobotMassSumServer
    {
    }
}
