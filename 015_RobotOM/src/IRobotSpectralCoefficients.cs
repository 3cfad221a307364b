namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("F69BA5BC-06EF-5D55-8B97-5DF1A3105E62"), TypeLibType((short)4160)]
    public interface IRobotSpectralCoefficients
    {
    }
}
