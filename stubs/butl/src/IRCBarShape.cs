// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The shape of a bar: its developed length and its segments.
    /// </summary>
    [ComImport, Guid("E5124D0F-A7E1-5824-8F87-9C6277E464F6"), TypeLibType((short)4160)]
    public interface IRCBarShape
    {
        double Length { get; }

        IRCBarSegments Segments { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
