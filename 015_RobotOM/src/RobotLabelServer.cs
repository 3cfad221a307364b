namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLabelServerClass, whose default interface is IRobotLabelServer.
    /// </summary>
    [ComImport, Guid("B4598F10-C5BE-11D2-9860-0080C86BE4DF"), CoClass(typeof(RobotLabelServerClass))]
    public interface RobotLabelServer : IRobotLabelServer
    {
    }
}
