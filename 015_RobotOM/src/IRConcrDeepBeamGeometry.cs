namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("39851F98-38C1-598F-A943-3B50EFD392BF"), TypeLibType((short)4160)]
    public interface IRConcrDeepBeamGeometry
    {
    }
}
