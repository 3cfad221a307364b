namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("1EF06306-1AEC-5350-9AC9-34ACE94ED719"), TypeLibType((short)4160)]
    public interface RobotFRFResults
    {
    }
}
