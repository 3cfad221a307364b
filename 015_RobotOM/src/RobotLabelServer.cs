namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("B4598F10-C5BE-11D2-9860-0080C86BE4DF"), CoClass(typeof(RobotLabelServerClass))]
    public interface RobotLabelServer : IRobotLabelServer
    {
    }
}
