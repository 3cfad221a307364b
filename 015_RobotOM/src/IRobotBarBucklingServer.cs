namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("907CF0C8-4A9B-572A-BE6C-7680902B6E8A"), TypeLibType((short)4160)]
    public interface IRobotBarBucklingServer
    {
    }
}
