namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RBestDimParamsClass, whose default interface is IRBestDimParams.
    /// </summary>
    [ComImport, Guid("3E0368BD-B302-11D3-9977-0080C86BE4DF"), CoClass(typeof(RBestDimParamsClass))]
    public interface RBestDimParams : IRBestDimParams
    {
    }
}
