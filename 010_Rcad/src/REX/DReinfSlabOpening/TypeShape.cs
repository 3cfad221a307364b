/*
 * Four opening shapes: Circle at 0, Rect, and one-sided and two-sided Rect.
 */
namespace REX.DReinfSlabOpening
{
    public enum TypeShape
    {
        Circle = 0,
        Rect = 1,
        Rect1Side = 2,
        Rect2Side = 3,
    }
}
