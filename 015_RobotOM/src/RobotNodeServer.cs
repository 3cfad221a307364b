namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNodeServerClass, whose default interface is IRobotNodeServer.
    /// </summary>
    [ComImport, Guid("BC4268D1-B46D-11D2-984A-0080C86BE4DF"), CoClass(typeof(RobotNodeServerClass))]
    public interface RobotNodeServer : IRobotNodeServer
    {
    }
}
