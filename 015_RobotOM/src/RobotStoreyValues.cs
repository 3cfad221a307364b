namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("4B0A2D0B-F871-5421-A48B-F8B13171CF6B"), TypeLibType((short)4160)]
    public interface RobotStoreyValues
    {
    }
}
