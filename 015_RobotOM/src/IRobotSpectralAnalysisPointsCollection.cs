namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("8C9A57E0-D6FC-5F00-B657-9050550F70FD"), TypeLibType((short)4160)]
    public interface IRobotSpectralAnalysisPointsCollection
    {
    }
}
