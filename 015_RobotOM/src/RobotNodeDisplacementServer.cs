namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("85EF7901-D2DB-11D2-9871-0080C86BE4DF"), CoClass(typeof(RobotNodeDisplacementServerClass))]
    public interface RobotNodeDisplacementServer : IRobotNodeDisplacementServer
    {
    }
}
