namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("D89383C9-C38D-52D2-9EC1-9626F6B59023"), TypeLibType((short)4160)]
    public interface RobotStructureApplyInfo
    {
    }
}
