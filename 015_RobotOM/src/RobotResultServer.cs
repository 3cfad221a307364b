namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotResultServerClass, whose default interface is IRobotResultServer.
    /// </summary>
    [ComImport, Guid("DDF180C1-D17B-11D2-986F-0080C86BE4DF"), CoClass(typeof(RobotResultServerClass))]
    public interface RobotResultServer : IRobotResultServer
    {
    }
}
