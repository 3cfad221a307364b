/*
 * Beam bar positions numbered 1 to 4, leaving zero undefined.
 */
namespace Rcad.Common.Reinforcement
{
    public enum eRnfBeamBarType
    {
        BOTTOM = 1,
        TOP_LEFT = 2,
        TOP_CENTER = 3,
        TOP_RIGHT = 4
    }
}
