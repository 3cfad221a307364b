namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("E75EC8AE-D39D-5EFF-B050-5CC196C2FBE3"), TypeLibType((short)4160)]
    public interface RDimAdjoinBranch
    {
    }
}
