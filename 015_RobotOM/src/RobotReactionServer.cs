namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotReactionServerClass, whose default interface is IRobotReactionServer.
    /// </summary>
    [ComImport, Guid("DDF180C2-D17B-11D2-986F-0080C86BE4DF"), CoClass(typeof(RobotReactionServerClass))]
    public interface RobotReactionServer : IRobotReactionServer
    {
    }
}
