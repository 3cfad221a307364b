namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("CEE36F91-885D-11D2-AF83-0080C86BDF8D"), CoClass(typeof(RCBeamClass))]
    public interface RCBeam : IRCBeam
    {
    }
}
