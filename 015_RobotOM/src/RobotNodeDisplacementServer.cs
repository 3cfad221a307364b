namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNodeDisplacementServerClass, whose default interface is IRobotNodeDisplacementServer.
    /// </summary>
    [ComImport, Guid("85EF7901-D2DB-11D2-9871-0080C86BE4DF"), CoClass(typeof(RobotNodeDisplacementServerClass))]
    public interface RobotNodeDisplacementServer : IRobotNodeDisplacementServer
    {
    }
}
