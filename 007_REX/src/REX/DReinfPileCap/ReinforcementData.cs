namespace REX.DReinfPileCap
{
    /// <summary>
    /// The bar settings of one run as the section builder reads them (base units): which bar
    /// groups exist, their bars (indices into SteelData.Bars), covers, end shapes, hook lengths,
    /// spacings and layouts.
    /// </summary>
    internal struct ReinforcementData
    {
        public bool HasBottomBars;
        public bool HasTopBars;
        public bool HasStirrups;
        public bool HasPileBars;

        public int BottomXBarIndex;
        public int BottomYBarIndex;
        public int TopBarIndex;
        public int StirrupBarIndex;
        public int PileBarIndex;

        public double BottomCover;
        public double SideCover;
        public double TopCover;

        public SpacingMode BottomXEnd;
        public SpacingMode BottomYEnd;
        public SpacingMode TopEnd;
        public SpacingMode StirrupEnd;
        public SpacingMode PileEnd;

        public double BottomXHookLength;
        public double BottomYHookLength;
        public double TopHookLength;
        public double PileHookLength;

        public double BottomXSpacing;
        public double BottomYSpacing;
        public double TopSpacing;
        public double StirrupSpacing;
        public double PileSpacing;

        public ArrangementKind BottomArrangement;
        public ArrangementKind TopArrangement;
        public BarDirection BottomDirection;
        public BarDirection TopDirection;

        /// <summary>The two outline edges the open stirrups run between.</summary>
        public int[] StirrupEdges;
        /// <summary>Length of the legs of open stirrups on their end edges.</summary>
        public double StirrupWidth;
    }
}
