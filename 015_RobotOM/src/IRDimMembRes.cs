namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("008A744A-300D-58F8-8A8B-78575AE85691"), TypeLibType((short)4160)]
    public interface IRDimMembRes
    {
    }
}
