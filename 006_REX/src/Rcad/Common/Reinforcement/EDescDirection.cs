/*
 * Three description directions, 0 to 2, with HORIZONTAL as the default.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EDescDirection
    {
        HORIZONTAL = 0,
        VERTICAL = 1,
        PERPENDICULAR = 2
    }
}
