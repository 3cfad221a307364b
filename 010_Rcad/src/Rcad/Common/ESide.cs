/*
 * NULL is 0, then eight sides run clockwise from TOP at 1 to TOP_LEFT at 8.
 */
namespace Rcad.Common
{
    public enum ESide
    {
        NULL = 0,
        TOP = 1,
        TOP_RIGHT = 2,
        RIGHT = 3,
        BOTTOM_RIGHT = 4,
        BOTTOM = 5,
        BOTTOM_LEFT = 6,
        LEFT = 7,
        TOP_LEFT = 8,
    }
}
