// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    /// <summary>
    /// Steel type of a bar. The callers spell the same two values under several names; 2 is the
    /// transversal value the section converter casts.
    /// </summary>
    public enum IRCSteelType
    {
        I_RCST_LONGITUDINAL = 1,
        V_LONGITUDINAL = 1,
        asSteelIIIa = 1,
        I_RCST_TRANSVERSAL = 2,
        V_TRANSVERSAL = 2,
        TRANSVERSAL = 2,
        Transversal = 2,
        Transverse = 2,
        asSteelIIIb = 2,
        rcssSlab = 3
    }
}
