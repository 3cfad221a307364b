namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("5D43068D-EF9D-5350-83FB-A6E2C21C4982"), TypeLibType((short)4160)]
    public interface RJointConnectionInfo
    {
    }
}
