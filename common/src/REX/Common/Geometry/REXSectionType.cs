namespace REX.Common.Geometry
{
    /// <summary>
    /// Shape of a section recognised from its contour. The parts name the same shapes in two
    /// sets of names (IS_* and the descriptive ones); the names of one shape share one value.
    /// </summary>
    public enum REXSectionType
    {
        IS_NULL = 0,
        Null = IS_NULL,

        IS_RECT = 2,
        RECTANGLE = IS_RECT,
        Rectangle = IS_RECT,
        Rectangular = IS_RECT,
        SectionRect = IS_RECT,
        RectReinf = IS_RECT,
        Lin = IS_RECT,

        /// <summary>L-shaped section.</summary>
        IS_CHS = 3,
        LShape = IS_CHS,
        L_Shape = IS_CHS,
        SectionPerpendTubB = IS_CHS,

        /// <summary>T-shaped section.</summary>
        IS_CREST = 4,
        TShape = IS_CREST,
        T_Shape = IS_CREST,
        SectionHPerpendTubB = IS_CREST,
        /// <summary>A level footing with a key under it (the retaining wall reads it beside the trapezium).</summary>
        CIRCLE_REINF2 = IS_CREST,

        /// <summary>Any other polygon.</summary>
        IS_POLYGON = 5,
        RailOut = IS_POLYGON,

        /// <summary>Wide bottom, narrower flat top, sloped (or vertical then sloped) sides.</summary>
        IS_TRAPEZIUM = 6,
        CIRCLE_REINF = IS_TRAPEZIUM,

        IS_CIRCLE = 7,
        CYRCLE = IS_CIRCLE,
        Circle = IS_CIRCLE,
        Circular = IS_CIRCLE,
        rsCircle = IS_CIRCLE,
        SectionRoundHollow = IS_CIRCLE,

        /// <summary>Set by the element analysis for a section that frames into others.</summary>
        IS_MFRAME = 10
    }
}
