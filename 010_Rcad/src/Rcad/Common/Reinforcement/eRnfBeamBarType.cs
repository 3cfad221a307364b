/*
 * BOTTOM is 1, then three top positions from left to right take 2 to 4.
 */
namespace Rcad.Common.Reinforcement
{
    public enum eRnfBeamBarType
    {
        BOTTOM = 1,
        TOP_LEFT = 2,
        TOP_CENTER = 3,
        TOP_RIGHT = 4,
    }
}
