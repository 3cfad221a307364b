namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("D104787A-F5E2-573F-8E14-774096BA3758"), TypeLibType((short)4160)]
    public interface RJointLoad
    {
    }
}
