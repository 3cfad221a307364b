namespace ReinforcementModels
{
    /// <summary>
    /// The bar sets of one footing section and how each is laid out along the footing.
    /// Distributions hold one row per bar of the set and one point per zone.
    /// </summary>
    internal class AnalysisResult
    {
        public BarData.BarLayout[] MainBars;
        public Analysis.Point[][] MainBarDistributions;
        public int MainBarDistributionCount;

        public Analysis.Layer[] Contours;
        public Analysis.Point[][] ContourDistributions;
        public int ContourDistributionCount;

        public BarData.BarLayout[] StarterBars;
        public Analysis.Point[][] StarterDistributions;
        public int StarterDistributionCount;

        public BarData.BarLayout[] TransverseBars;
        public int TransverseBarCount;

        public BarData.BarLayout[] LayerBars;
        public int LayerBarCount;

        public BarData.BarLayout[] InnerBars;
        public int InnerBarCount;
    }
}
