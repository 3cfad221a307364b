/*
 * Public enum of section cut kinds, with NULL at zero as the default.
 */
namespace REX.Common.Revit.Geometry
{
    public enum REXSectionTypeCut
    {
        NULL = 0,
        BASE = 1,
        TOP = 2,
        ALONG = 3,
        WIDTH = 4
    }
}
