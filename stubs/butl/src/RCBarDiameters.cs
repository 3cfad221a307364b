// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Bar diameters (m) available for one steel type; foreach gives doubles.
    /// </summary>
    [ComImport, Guid("A6B6B4AC-C80F-5105-81A3-A064FCAB6C3F"), TypeLibType((short)4160)]
    public interface RCBarDiameters : IEnumerable
    {
        void Add([In] double diameter);
    }
}
