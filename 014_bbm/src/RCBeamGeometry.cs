namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RCBeamGeometryClass, whose default interface is IRCBeamGeometry.
    /// </summary>
    [ComImport, Guid("9F71F2F4-3FE2-4B93-A759-13F2DC290408"), CoClass(typeof(RCBeamGeometryClass))]
    public interface RCBeamGeometry : IRCBeamGeometry
    {
    }
}
