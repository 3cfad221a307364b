/*
 * Drawn object kinds numbered 0 to 13 with no gaps. Basic geometry and text come first, then
 * dimension, axis, level and section marks, and then the steel profile items.
 */
namespace Rcad.Common.Acad
{
    public enum EAcadObjectType
    {
        POLYLINE = 0,
        CIRCLE = 1,
        HATCH = 2,
        TEXT = 3,
        DIMALIGNED = 4,
        SYMMETRICALAXIS = 5,
        LEVEL = 6,
        SECTIONMARK = 7,
        SECTIONDESCRIPTION = 8,
        STEELPROFILESECTION = 9,
        STEELPROFILESECTIONMARK = 10,
        STEELPROFILESECTIONDESCRIPTION = 11,
        STEELPROFILEVIEW = 12,
        STEELPROFILEDESCRIPTION = 13,
    }
}
