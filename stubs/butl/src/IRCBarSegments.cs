// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The segments of a bar shape, indexed from 1 to Count.
    /// </summary>
    [ComImport, Guid("A66E9F50-5331-5B4A-85A1-99ECE379F869"), TypeLibType((short)4160)]
    public interface IRCBarSegments
    {
        int Count { get; }

        IRCBarSegment this[[In] int idx] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
