namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarResultServerClass, whose default interface is IRobotBarResultServer.
    /// </summary>
    [ComImport, Guid("1B0E6EE0-D30F-11D2-9871-0080C86BE4DF"), CoClass(typeof(RobotBarResultServerClass))]
    public interface RobotBarResultServer : IRobotBarResultServer
    {
    }
}
