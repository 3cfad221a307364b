namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("D33D89B3-9CE4-5791-A908-2BF181CF5EB2"), TypeLibType((short)4160)]
    public interface IRobotNonlinearLinkParams
    {
    }
}
