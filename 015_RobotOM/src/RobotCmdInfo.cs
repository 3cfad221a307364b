namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("B067D54C-229A-5D7F-9B3B-CD9983C63822"), TypeLibType((short)4160)]
    public interface RobotCmdInfo
    {
    }
}
