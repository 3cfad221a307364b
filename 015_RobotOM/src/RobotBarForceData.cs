namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("D36C8268-BB93-5A4B-80FD-3761478111E9"), TypeLibType((short)4160)]
    public interface RobotBarForceData
    {
    }
}
