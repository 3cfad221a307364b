namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSpectralAnalysisPointsCollectionClass, whose default interface is IRobotSpectralAnalysisPointsCollection.
    /// </summary>
    [ComImport, Guid("8C9A57E0-D6FC-5F00-B657-9050550F70FD"), CoClass(typeof(RobotSpectralAnalysisPointsCollectionClass))]
    public interface RobotSpectralAnalysisPointsCollection : IRobotSpectralAnalysisPointsCollection
    {
    }
}
