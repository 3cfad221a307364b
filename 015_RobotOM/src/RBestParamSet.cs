namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RBestParamSetClass, whose default interface is IRBestParamSet.
    /// </summary>
    [ComImport, Guid("3E0368B5-B302-11D3-9977-0080C86BE4DF"), CoClass(typeof(RBestParamSetClass))]
    public interface RBestParamSet : IRBestParamSet
    {
    }
}
