namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("AA247258-91B5-57E8-BF6A-1D2D0D294CF6"), TypeLibType((short)4160)]
    public interface RobotEmitter
    {
    }
}
