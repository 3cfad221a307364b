// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    /// <summary>
    /// Surface kind of a steel grade.
    /// </summary>
    public enum IRCSteelSurface
    {
        I_RCSS_PLAIN = 1,
        I_RCSS_RIBBED = 2
    }
}
