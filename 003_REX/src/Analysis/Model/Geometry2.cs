namespace FootingGeometry
{
    /// <summary>
    /// Cross-section of the footing as the bar layout sees it: X across the width, Y up, Z along
    /// the footing. Origin is a flat X, Y, Z array whose first point is the bottom left corner.
    /// </summary>
    internal class Geometry2
    {
        public double[] Origin = new double[3];
        public bool IsArc;
        public DimensionTypes.DimensionKind Shape;

        /// <summary>Bottom width (X) and length along the footing (Z).</summary>
        public double Width;
        public double Length;
        /// <summary>Height of the footing at the wall; EdgeHeight is the height at the outer edges of a tapered section.</summary>
        public double Height;
        public double EdgeHeight;
        /// <summary>Height of the head (pedestal) on top of the footing under the wall.</summary>
        public double PedestalHeight;

        /// <summary>Wall standing on the footing: offset of its face from the origin, its thickness and the height drawn.</summary>
        public double ColumnOffset;
        public double ColumnWidth;
        public double ColumnHeight;

        /// <summary>Level of the footing top, for the level mark of the drawing.</summary>
        public double Level;
        /// <summary>Draw one point distribution per bar instead of one per set.</summary>
        public bool SeparateDistributions;

        public double ExtraLeft;
        public double ExtraRight;
        public double ExtraFront;
        public double ExtraBack;
    }
}
