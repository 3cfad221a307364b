// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Names of the steel grades of one surface kind; foreach gives strings.
    /// </summary>
    [ComImport, Guid("15EE4469-74E1-5BBC-9538-6BA4F065DFCE"), TypeLibType((short)4160)]
    public interface RCSteelNames : IEnumerable
    {
        int Count { get; }
    }
}
