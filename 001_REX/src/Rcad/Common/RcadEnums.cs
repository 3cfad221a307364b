/*
 * Drawing and reinforcement codes: fold diameter mode, side positions, units, drawing object and
 * description kinds, dimension control, line types, bar and stirrup types, description directions,
 * table identifiers, view types and beam bar positions. Each enum is a plain code list with
 * explicit values.
 */
namespace Rcad.Common
{
    public enum EFoldDiam
    {
        MM = 0,
        NxFi = 1,
    }

    /// <summary>
    /// Values go clockwise from TOP = 1 to TOP_LEFT = 8, with NULL = 0 for no side.
    /// </summary>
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

    /// <summary>
    /// NOT_SET is 0, lengths take 1 to 6, areas 7 to 11, and masses 12 to 15.
    /// </summary>
    public enum EUnit
    {
        NOT_SET = 0,
        MM = 1,
        CM = 2,
        DM = 3,
        M = 4,
        IN = 5,
        FT = 6,
        M2 = 7,
        CM2 = 8,
        MM2 = 9,
        IN2 = 10,
        FT2 = 11,
        KG = 12,
        T = 13,
        LB = 14,
        USTONS = 15,
    }
}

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

    public enum EDescObj
    {
        BAR = 0,
        ROUNDBAR = 1,
        POINTDISTRIBUTION = 2,
        VIEWDISTRIBUTION = 3,
        VERTICALDISTRIBUTION = 4,
        STEELSECTION = 5,
    }

    public enum EDimCtrl
    {
        NEWLINE = 1,
        SPACE = 2,
    }

    public enum ELineType
    {
        CONTINUOUS = 0,
        ACAD_ISO10W100 = 1,
        ACAD_ISO03W100 = 2,
        ByLayer = 3,
    }
}

namespace Rcad.Common.Reinforcement
{
    public enum EBarType
    {
        Bar = 1,
        Stirrup = 2,
        Special = 3,
        Other = 4,
    }

    public enum EDescDirection
    {
        HORIZONTAL = 0,
        VERTICAL = 1,
        PERPENDICULAR = 2,
    }

    /// <summary>
    /// The values are explicit and not in declaration order (26, 31 to 34), so they cannot be
    /// treated as a contiguous range.
    /// </summary>
    public enum ERnfTable
    {
        BAR_ELEMENT = 31,
        BAR = 26,
        COLUMN = 33,
        BEAM = 34,
        STEEL = 32,
    }

    public enum EStirrupType
    {
        Rectangular = 1,
        Round = 2,
        FreeShape = 3,
        Spring = 4,
    }

    /// <summary>
    /// The value 2 is skipped, so I_VIEW_FREE is 3.
    /// </summary>
    public enum EViewType
    {
        I_VIEW_X = 0,
        I_VIEW_Y = 1,
        I_VIEW_FREE = 3,
    }

    public enum eRnfBeamBarType
    {
        BOTTOM = 1,
        TOP_LEFT = 2,
        TOP_CENTER = 3,
        TOP_RIGHT = 4,
    }
}
