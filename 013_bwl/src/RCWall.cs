namespace bwl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RCWallClass, whose default interface is IRCWall.
    /// </summary>
    [ComImport, Guid("54560DF7-C58B-4039-B18A-253BE553D7B5"), CoClass(typeof(RCWallClass))]
    public interface RCWall : IRCWall
    {
    }
}
