namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSpectralAnalysisSpectrumClass, whose default interface is IRobotSpectralAnalysisSpectrum.
    /// </summary>
    [ComImport, Guid("2EDD54A3-080D-54ED-ABD7-B9F41681E571"), CoClass(typeof(RobotSpectralAnalysisSpectrumClass))]
    public interface RobotSpectralAnalysisSpectrum : IRobotSpectralAnalysisSpectrum
    {
    }
}
