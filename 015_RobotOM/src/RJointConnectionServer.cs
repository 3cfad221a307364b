namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointConnectionServerClass, whose default interface is IRJointConnectionServer.
    /// </summary>
    [ComImport, Guid("31E739D0-B475-11D3-9979-0080C86BE4DF"), CoClass(typeof(RJointConnectionServerClass))]
    public interface RJointConnectionServer : IRJointConnectionServer
    {
    }
}
