namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("8C9A57E0-D6FC-5F00-B657-9050550F70FD"), CoClass(typeof(RobotSpectralAnalysisPointsCollectionClass))]
    public interface RobotSpectralAnalysisPointsCollection : IRobotSpectralAnalysisPointsCollection
    {
    }
}
