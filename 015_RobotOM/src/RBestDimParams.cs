namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("3E0368BD-B302-11D3-9977-0080C86BE4DF"), CoClass(typeof(RBestDimParamsClass))]
    public interface RBestDimParams : IRBestDimParams
    {
    }
}
