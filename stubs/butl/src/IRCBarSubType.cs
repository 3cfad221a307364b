// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    /// <summary>
    /// Sub type of a bar; 4 is the U-shape value the section converter casts.
    /// </summary>
    public enum IRCBarSubType
    {
        asBarTypeNo0 = 0,
        asBarTypeNo1 = 1,
        LEFT = 2,
        Left = 2,
        Upper = 3,
        FSTRP_CROSS = 5
    }
}
