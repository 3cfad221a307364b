namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("B7E9761B-45E9-56E1-AAED-5A77F09C876A"), TypeLibType((short)4160)]
    public interface IRobotView
    {
    }
}
