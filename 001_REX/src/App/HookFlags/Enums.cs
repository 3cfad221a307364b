/*
 * Small internal enumerations, each in its own namespace, covering hook ends, hook mode,
 * validation and update categories, entry status, clearance rules, section shapes, element
 * filters, selection and view kinds, and bar arrangements. Some are bit sets that can be combined,
 * and the rest are plain codes. ClearanceRule and ArrangementKind give several alias names to each
 * underlying value.
 */
namespace App.HookFlags
{
    internal enum HookFlag
    {
        None = 0,
        Start = 1,
        End = 2,
        /// <summary>
        /// Both is 3, which equals Start | End (1 | 2), so testing a value for Start or for End
        /// with a bitwise AND is true for Both.
        /// </summary>
        Both = 3,
    }
}

namespace App.Rebar
{
    internal enum RebarHookMode
    {
        Standard = 0,
        Custom = 1,
    }
}

namespace ColumnValidation
{
    /// <summary>
    /// Members are distinct powers of two so categories combine, for example Geometry | Bars = 9;
    /// with no Flags attribute, ToString of such a combination prints the number.
    /// </summary>
    internal enum ValidationFlags
    {
        None = 0,
        Geometry = 1,
        Section = 2,
        Material = 4,
        Bars = 8,
        Stirrups = 16,
        Dowels = 32,
    }
}

namespace ColumnStatus
{
    /// <summary>
    /// ColumnExtension.IsBlockingStatus turns HookError, HookTypeError and ShapeError into blocking
    /// errors, GeometryError and SpanError into warnings with the entry's message appended, and Ok
    /// into an empty message.
    /// </summary>
    internal enum EntryStatus
    {
        Ok = 0,
        SpanError = 1,
        GeometryError = 2,
        ShapeError = 3,
        HookError = 4,
        HookTypeError = 5,
    }
}

namespace ColumnUpdates
{
    /// <summary>
    /// Powers of two, so several update kinds can be combined in one value.
    /// </summary>
    internal enum UpdateFlags
    {
        None = 0,
        Geometry = 1,
        Bars = 2,
        Stirrups = 4,
        Drawings = 8,
    }
}

namespace MaterialModels
{
    /// <summary>
    /// Numbering starts at 1, so default(ClearanceRule) is 0 and has no name; because aliases share
    /// values, ToString on a shared value may return any of its names.
    /// </summary>
    internal enum ClearanceRule
    {
        Minimum = 1,
        Standard = 2,
        Increased = 3,
        Custom = 4,
        // Names the callers use: how the bars continue at the column top.
        Straight = Minimum,
        Extended = Standard,
        Lapped = Increased,
        SecondaryBar = Increased,
        Cranked = Custom,
        XCVyNeDNa = Custom,
    }
}

namespace SectionShapes
{
    internal enum SectionShape
    {
        Rectangle = 0,
        Square = 1,
        Circle = 2,
        Polygon = 3,
        LShape = 4,
        TShape = 5,
        ZShape = 6,
        CrossShape = 7,
        HShape = 8,
        IShape = 9,
        Ellipse = 10,
        HalfCircle = 11,
        Other = 12,
    }
}

namespace ElementFilters
{
    internal enum ElementFilterMode
    {
        None = 0,
        Columns = 1,
        Beams = 2,
        Walls = 4,
        /// <summary>
        /// Default is an alias of Columns (1), not of None.
        /// </summary>
        Default = Columns,
    }
}

namespace SelectionModes
{
    internal enum SelectionMode
    {
        Single = 0,
        Multiple = 1,
    }
}

namespace ViewKinds
{
    internal enum ViewKind
    {
        Elevation = 0,
        Section = 1,
        Plan = 2,
        Isometric = 3,
    }
}

namespace PlacementModels
{
    /// <summary>
    /// Same layout as ClearanceRule: four base values from 1 to 4, each carrying several alias
    /// names, with 0 unnamed.
    /// </summary>
    internal enum ArrangementKind
    {
        Regular = 1,
        Symmetric = 2,
        Corner = 3,
        Custom = 4,
        // Names the callers use: the stirrups of a rectangular section.
        Single = Regular,
        Primary = Regular,
        SingleRectangular = Regular,
        w6adNkrOr = Regular,
        Overlapped = Symmetric,
        Secondary = Symmetric,
        SingleOpen = Symmetric,
        NvqtKbr6h = Symmetric,
        Paired = Corner,
        Tertiary = Corner,
        DoubleOpen = Corner,
        khX2YU9Px = Corner,
        Crossed = Custom,
        Quaternary = Custom,
        DoubleRectangular = Custom,
        X3rwsc0Ih = Custom,
    }
}
