namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("727050A7-0A39-5920-9B79-484D55C8D86D"), TypeLibType((short)4160)]
    public interface IRobotObjOperation
    {
    }
}
