namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("2EDD54A3-080D-54ED-ABD7-B9F41681E571"), TypeLibType((short)4160)]
    public interface IRobotSpectralAnalysisSpectrum
    {
    }
}
