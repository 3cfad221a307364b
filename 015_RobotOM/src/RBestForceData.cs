namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RBestForceDataClass, whose default interface is IRBestForceData.
    /// </summary>
    [ComImport, Guid("3E0368BC-B302-11D3-9977-0080C86BE4DF"), CoClass(typeof(RBestForceDataClass))]
    public interface RBestForceData : IRBestForceData
    {
    }
}
