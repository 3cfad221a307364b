namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The support at one end of a beam span (RCBeamSpan.LeftSupport, RightSupport); only the
    /// members the parts call.
    /// </summary>
    [ComImport, Guid("4C0B7B3E-2F7A-5E55-9D1E-6A1B0B9E2C03"), TypeLibType((short)4160)]
    public interface IRCBeamSupport
    {
        double Width { get; set; }

        IRCBeamSupportType Type { get; set; }
    }
}
