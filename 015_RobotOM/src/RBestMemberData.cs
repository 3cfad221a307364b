namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RBestMemberDataClass, whose default interface is IRBestMemberData.
    /// </summary>
    [ComImport, Guid("3E0368B9-B302-11D3-9977-0080C86BE4DF"), CoClass(typeof(RBestMemberDataClass))]
    public interface RBestMemberData : IRBestMemberData
    {
    }
}
