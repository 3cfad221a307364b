namespace BarModels
{
    /// <summary>
    /// Bar settings of one run as the bar layout reads them. Indices point into the section
    /// catalog; zones are lengths along the footing, each laid out with the spacing of the same
    /// index, starting at the matching Start.
    /// </summary>
    internal class BarParam
    {
        /// <summary>Bottom concrete cover and the layout of the bottom reinforcement.</summary>
        public double Cover;
        public FootingReinforcement.BarStyle Style;

        /// <summary>Bottom bars across the width, laid out along the footing.</summary>
        public int MainBarIndex;
        public double MainBarStart;
        public double BottomCoverEnd;
        public double[] MainBarZones;
        public double[] MainBarSpacings;

        /// <summary>Closed bars (stirrups) round the section, laid out along the footing.</summary>
        public int ContourBarIndex;
        public double ContourStart;
        public double BottomSecondCoverEnd;
        public double[] ContourZones;
        public double[] ContourSpacings;

        /// <summary>Straight bars along the footing, spread across the width.</summary>
        public int TransverseBarIndex;
        public double TransverseSpacing;
        public double TransverseStartOffset;
        public double TransverseEndOffset;

        /// <summary>Straight bars along the footing inside the stirrups.</summary>
        public int LayerBarIndex;
        public int InnerBarIndex;
        public int LayerBarCountX;
        public int LayerBarCountY;
        public double LayerStartOffset;
        public double LayerEndOffset;

        /// <summary>Dowels from the footing into the wall.</summary>
        public bool HasStarterBars;
        public int StarterBarIndex;
        public BarArrangements.AnalysisMode StarterMode;
        public double StarterOffset;
        public double StarterEndOffset;
        public double StarterLength;
        public double StarterLegLength;
        public double StarterStart;
        public double LongitudinalCoverEnd;
        public double[] StarterZones;
        public double[] StarterSpacings;

        /// <summary>Shift of the drawn axis from the wall centre.</summary>
        public bool ShiftAxis;
        public double AxisPosition;
        public double AxisReference;
    }
}
