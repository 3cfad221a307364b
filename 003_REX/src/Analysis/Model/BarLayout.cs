namespace BarData
{
    /// <summary>
    /// One bar of a set: its points (flat X, Y, Z array), the directions its ends turn to, its
    /// catalog record and the data of that record.
    /// </summary>
    internal class BarLayout
    {
        public double[] Points;
        public double[] Direction;
        public double[] Normal;
        public int BarIndex;
        public double Diameter;
        public double Cover;
        public double Length;
        public string SteelName = "";
        public double BendDiameter;
        /// <summary>Hook angles in degrees and hook lengths at the start and the end of the bar.</summary>
        public int StartHookAngle;
        public int EndHookAngle;
        public double StartHookLength;
        public double EndHookLength;
    }
}
