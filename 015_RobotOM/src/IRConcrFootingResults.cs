namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("F3422105-06A5-5967-92E2-E155E86428AB"), TypeLibType((short)4160)]
    public interface IRConcrFootingResults
    {
    }
}
