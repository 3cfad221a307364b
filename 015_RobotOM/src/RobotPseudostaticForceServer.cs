namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotPseudostaticForceServerClass, whose default interface is IRobotPseudostaticForceServer.
    /// </summary>
    [ComImport, Guid("E172DD44-42C7-11D4-B827-0050DA76755E"), CoClass(typeof(RobotPseudostaticForceServerClass))]
    public interface RobotPseudostaticForceServer : IRobotPseudostaticForceServer
    {
    }
}
