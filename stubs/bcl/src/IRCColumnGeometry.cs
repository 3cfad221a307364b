// Stands in for the analysis program's RC column interop library (bcl), which no folder holds:
// declared from its callers in the parts, with only the members they use.
namespace bcl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Section and dimensions of an RC column.
    /// </summary>
    [ComImport, Guid("2AF0CE69-442C-5851-B3DD-A9068BA1BF4D"), TypeLibType((short)4160)]
    public interface IRCColumnGeometry
    {
        IRCColumnSectionType Section { get; set; }

        double get_Dim([In] IRCColumnDimensionType dim);

        void set_Dim([In] IRCColumnDimensionType dim, [In] double value);
    }
}
