// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Characteristic strengths (Pa) of the steel grades of one surface kind, in the order of
    /// RCSteelNames; foreach gives doubles.
    /// </summary>
    [ComImport, Guid("74EAA12A-6A93-595E-985B-E26F10B0BDB5"), TypeLibType((short)4160)]
    public interface RCSteelStrengths : IEnumerable
    {
        int Count { get; }
    }
}
