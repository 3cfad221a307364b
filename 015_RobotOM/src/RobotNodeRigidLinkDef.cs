namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("03C8F89C-1176-5125-9236-5D78BDF44426"), TypeLibType((short)4160)]
    public interface RobotNodeRigidLinkDef
    {
    }
}
