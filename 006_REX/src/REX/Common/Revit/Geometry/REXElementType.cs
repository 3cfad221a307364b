/*
 * Public element classification; NULL, at zero, is the default and is distinct from OTHER.
 */
namespace REX.Common.Revit.Geometry
{
    public enum REXElementType
    {
        NULL = 0,
        OTHER = 1,
        BEAM = 2,
        COLUMN = 3,
        FOUNDATION = 4,
        WALL = 5,
        OPENING = 6,
        FLOOR = 7
    }
}
