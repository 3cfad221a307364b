namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("63A818CA-0606-5B99-8722-61788F7B5EE6"), TypeLibType((short)4160)]
    public interface RobotTableScreenCaptureParams
    {
    }
}
