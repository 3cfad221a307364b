namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5A125004-3EEF-5A7D-A12E-3DEB2F2CA38E"), CoClass(typeof(RobotBarForceServerClass))]
    public interface RobotBarForceServer : IRobotBarForceServer
    {
    }
}
