namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1B0E6EE0-D30F-11D2-9871-0080C86BE4DF"), CoClass(typeof(RobotBarResultServerClass))]
    public interface RobotBarResultServer : IRobotBarResultServer
    {
    }
}
