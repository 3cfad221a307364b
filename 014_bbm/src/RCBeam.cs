namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RCBeamClass, whose default interface is IRCBeam.
    /// </summary>
    [ComImport, Guid("CEE36F91-885D-11D2-AF83-0080C86BDF8D"), CoClass(typeof(RCBeamClass))]
    public interface RCBeam : IRCBeam
    {
    }
}
