namespace bwl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("C47B602E-5FE6-4C00-9D58-C1B8752F4AAE"), CoClass(typeof(RCWallOpeningsClass))]
    public interface RCWallOpenings : IRCWallOpenings
    {
    }
}
