/*
 * Nine positions are laid out in rows of three, so each value is row times 3 plus column. For
 * example, F_RIGHT_CENTER is 1 × 3 + 2 = 5.
 */
namespace DrasaRex
{
    public enum ESelrozoFootHold
    {
        F_LEFT_TOP = 0,
        F_CENTER_TOP = 1,
        F_RIGHT_TOP = 2,
        F_LEFT_CENTER = 3,
        F_CENTER_CENTER = 4,
        F_RIGHT_CENTER = 5,
        F_LEFT_BOTTOM = 6,
        F_CENTER_BOTTOM = 7,
        F_RIGHT_BOTTOM = 8,
        F_MAX = 9,
    }
}
