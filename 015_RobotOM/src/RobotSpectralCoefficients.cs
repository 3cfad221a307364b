namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSpectralCoefficientsClass, whose default interface is IRobotSpectralCoefficients.
    /// </summary>
    [ComImport, Guid("F69BA5BC-06EF-5D55-8B97-5DF1A3105E62"), CoClass(typeof(RobotSpectralCoefficientsClass))]
    public interface RobotSpectralCoefficients : IRobotSpectralCoefficients
    {
    }
}
