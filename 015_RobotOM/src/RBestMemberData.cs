namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("3E0368B9-B302-11D3-9977-0080C86BE4DF"), CoClass(typeof(RBestMemberDataClass))]
    public interface RBestMemberData : IRBestMemberData
    {
    }
}
