namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("EFAB2E4D-306C-5D37-9D58-A938D9F5E63D"), TypeLibType((short)4160)]
    public interface IRobotBarEnd
    {
    }
}
