namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("F69BA5BC-06EF-5D55-8B97-5DF1A3105E62"), CoClass(typeof(RobotSpectralCoefficientsClass))]
    public interface RobotSpectralCoefficients : IRobotSpectralCoefficients
    {
    }
}
