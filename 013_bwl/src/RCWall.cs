namespace bwl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("54560DF7-C58B-4039-B18A-253BE553D7B5"), CoClass(typeof(RCWallClass))]
    public interface RCWall : IRCWall
    {
    }
}
