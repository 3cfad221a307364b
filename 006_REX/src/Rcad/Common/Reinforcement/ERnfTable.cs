/*
 * Explicit hexadecimal table ids, not sequential or sorted; zero matches none of them.
 */
namespace Rcad.Common.Reinforcement
{
    public enum ERnfTable
    {
        BAR_ELEMENT = 0x1f,
        BAR = 0x1a,
        COLUMN = 0x21,
        BEAM = 0x22,
        STEEL = 0x20
    }
}
