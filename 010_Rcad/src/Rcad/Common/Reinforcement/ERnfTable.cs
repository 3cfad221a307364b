/*
 * Table identifiers with explicit, non-contiguous values, 26 and 31 to 34, declared out of numeric
 * order.
 */
namespace Rcad.Common.Reinforcement
{
    public enum ERnfTable
    {
        BAR_ELEMENT = 31,
        BAR = 26,
        COLUMN = 33,
        BEAM = 34,
        STEEL = 32,
    }
}
