namespace REX.DReinfPileCap
{
    /// <summary>
    /// Geometry of the cap the bars are laid out in (base units, in the frame of the cap's
    /// section): the plan outline at the soffit, the height, the piles and the layout.
    /// </summary>
    internal struct GeomParam
    {
        /// <summary>Level of the cap's soffit in the model.</summary>
        public double BottomLevel;
        /// <summary>Plan outline as x, y, z triples.</summary>
        public double[] Contour;
        /// <summary>True when the outline already runs clockwise.</summary>
        public bool IsContourOrdered;
        public LayoutType Layout;
        public double Height;
        /// <summary>Radius of round piles; 0 for rectangular piles.</summary>
        public double PileRadius;
        public double PileSizeX;
        public double PileSizeY;
        /// <summary>Outline of each pile around its own axis, as x, y, z triples.</summary>
        public double[][] PileOutlines;
        /// <summary>Pile axis points row by row (rows of equal Y, sorted by X), as x, y, z triples.</summary>
        public double[][] PileRows;
    }
}
