namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Geometry of a spread footing, as IRCFoot.Geometry hands it out; only the members the parts
    /// call.
    /// </summary>
    [ComImport, Guid("4C0B7B3E-2F7A-5E55-9D1E-6A1B0B9E2C04"), TypeLibType((short)4160)]
    public interface IRCFootGeometry
    {
        IRCFootFoundationType FoundationType { get; set; }

        IRCFootShape Shape { get; set; }

        double get_Dim([In] IRCFootDimensionType dim);

        void set_Dim([In] IRCFootDimensionType dim, [In] double value);
    }
}
