namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One span of a beam's geometry, as IRCBeamGeometry.get_Span hands it out; only the members
    /// the parts call.
    /// </summary>
    [ComImport, Guid("4C0B7B3E-2F7A-5E55-9D1E-6A1B0B9E2C01"), TypeLibType((short)4160)]
    public interface RCBeamSpan
    {
        double Length { get; set; }

        IRCBeamSupport LeftSupport { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRCBeamSupport RightSupport { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Segment([In] short nSegmentNo);
    }
}
