namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("46EE97C7-2E98-5264-978B-45A8E54621FF"), TypeLibType((short)4160)]
    public interface IRConcr_BAEL_ReinforceData
    {
    }
}
