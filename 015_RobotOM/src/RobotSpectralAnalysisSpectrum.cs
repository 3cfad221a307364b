namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("2EDD54A3-080D-54ED-ABD7-B9F41681E571"), CoClass(typeof(RobotSpectralAnalysisSpectrumClass))]
    public interface RobotSpectralAnalysisSpectrum : IRobotSpectralAnalysisSpectrum
    {
    }
}
