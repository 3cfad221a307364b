namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("5A125004-3EEF-5A7D-A12E-3DEB2F2CA38E"), TypeLibType((short)4160)]
    public interface IRobotBarForceServer
    {
    }
}
