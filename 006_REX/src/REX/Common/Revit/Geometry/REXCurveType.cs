/*
 * Public curve classification; NULL is zero, so it is the default value.
 */
namespace REX.Common.Revit.Geometry
{
    public enum REXCurveType
    {
        NULL = 0,
        IS_LINE = 1,
        IS_ARC = 2,
        IS_OTHER = 3
    }
}
