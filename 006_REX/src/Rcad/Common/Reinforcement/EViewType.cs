/*
 * Public view kinds with values 0, 1 and 3; value 2 is skipped.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EViewType
    {
        I_VIEW_X = 0,
        I_VIEW_Y = 1,
        I_VIEW_FREE = 3
    }
}
