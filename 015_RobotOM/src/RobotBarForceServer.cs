namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarForceServerClass, whose default interface is IRobotBarForceServer.
    /// </summary>
    [ComImport, Guid("5A125004-3EEF-5A7D-A12E-3DEB2F2CA38E"), CoClass(typeof(RobotBarForceServerClass))]
    public interface RobotBarForceServer : IRobotBarForceServer
    {
    }
}
