namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9F71F2F4-3FE2-4B93-A759-13F2DC290408"), CoClass(typeof(RCBeamGeometryClass))]
    public interface RCBeamGeometry : IRCBeamGeometry
    {
    }
}
