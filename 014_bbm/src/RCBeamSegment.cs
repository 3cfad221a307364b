namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One segment of a beam span with its section; only the members the parts call.
    /// </summary>
    [ComImport, Guid("4C0B7B3E-2F7A-5E55-9D1E-6A1B0B9E2C02"), TypeLibType((short)4160)]
    public interface RCBeamSegment
    {
        IRCBeamSectionType SectionType { get; set; }

        double get_Dim([In] IRCBeamSectionDim dim);

        void set_Dim([In] IRCBeamSectionDim dim, [In] double value);
    }
}
