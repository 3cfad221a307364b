namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5BFF5B83-0EDD-401D-9118-9C20EA8FC3B4"), CoClass(typeof(RCRetainingWallClass))]
    public interface RCRetainingWall : IRCRetainingWall
    {
    }
}
