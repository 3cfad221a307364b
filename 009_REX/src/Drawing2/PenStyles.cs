namespace Drawing2
{
    /// <summary>
    /// Sizes of the corner viewer's drawing, in screen pixels: the pick band of the slab edges, the width of thin
    /// lines, the corner points (drawn, highlighted, picked) and the corner numbers.
    /// </summary>
    internal static class PenStyles
    {
        /// <summary>Width of the band around an edge that picks it.</summary>
        public const int EdgeDashStyle = 4;

        public const double ThinLineWidth = 1.0;

        /// <summary>Diameter of a corner point.</summary>
        public const int NodeOutlinePen = 8;

        /// <summary>Diameter of the highlighted (hovered or selected) corner point.</summary>
        public const int HighlightOutlinePen = 11;

        /// <summary>Diameter of the circle that picks a corner point.</summary>
        public const int NodeSize = 16;

        /// <summary>Height of the corner numbers.</summary>
        public const int TextHeight = 9;
    }
}
