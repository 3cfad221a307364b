namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("A9E5E0AA-5842-5D14-98FB-7AC263237FC9"), TypeLibType((short)4160)]
    public interface RobotStoreyReducedForces
    {
    }
}
