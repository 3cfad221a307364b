namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("BC4268D1-B46D-11D2-984A-0080C86BE4DF"), CoClass(typeof(RobotNodeServerClass))]
    public interface RobotNodeServer : IRobotNodeServer
    {
    }
}
