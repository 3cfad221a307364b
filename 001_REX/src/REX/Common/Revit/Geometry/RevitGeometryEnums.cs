/*
 * Codes for curve kind, structural element category and section cut position; in each, NULL = 0 is
 * what an unset field holds.
 */
namespace REX.Common.Revit.Geometry
{
    public enum REXCurveType
    {
        NULL = 0,
        IS_LINE = 1,
        IS_ARC = 2,
        IS_OTHER = 3,
    }

    public enum REXElementType
    {
        NULL = 0,
        OTHER = 1,
        BEAM = 2,
        COLUMN = 3,
        FOUNDATION = 4,
        WALL = 5,
        OPENING = 6,
        FLOOR = 7,
    }

    public enum REXSectionTypeCut
    {
        NULL = 0,
        BASE = 1,
        TOP = 2,
        ALONG = 3,
        WIDTH = 4,
    }
}
