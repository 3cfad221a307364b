namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("85D0290B-0626-58A7-A3E9-707DA6B387DE"), TypeLibType((short)4160)]
    public interface IRConcr_ACI318_ReinforceData
    {
    }
}
