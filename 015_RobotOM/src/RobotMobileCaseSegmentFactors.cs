namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("8F1D8805-FA84-54B3-B68F-D198E48D681B"), TypeLibType((short)4160)]
    public interface RobotMobileCaseSegmentFactors
    {
    }
}
