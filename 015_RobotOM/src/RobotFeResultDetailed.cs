namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("90514A63-2A4F-5EF1-9DAF-1481F5AC4712"), TypeLibType((short)4160)]
    public interface RobotFeResultDetailed
    {
    }
}
