namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("FB16D39A-11E3-58F0-B171-688F2DF3E263"), TypeLibType((short)4160)]
    public interface IRConcrBeamImportOptions
    {
    }
}
