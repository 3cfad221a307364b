namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RBestResultsClass, whose default interface is IRBestResults.
    /// </summary>
    [ComImport, Guid("3E0368BA-B302-11D3-9977-0080C86BE4DF"), CoClass(typeof(RBestResultsClass))]
    public interface RBestResults : IRBestResults
    {
    }
}
