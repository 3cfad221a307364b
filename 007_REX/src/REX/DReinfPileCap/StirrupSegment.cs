namespace REX.DReinfPileCap
{
    /// <summary>
    /// One bar of a loop or stirrup group: its corner points on the bar axis (x, y, z triples; a
    /// closed bar ends with its first point again), the same run (AxisPoints), the directions its
    /// end hooks turn to, its bar and hooks.
    /// </summary>
    internal struct StirrupSegment
    {
        public double[] Points;
        public double[] AxisPoints;
        public double[] StartDirection;
        public double[] EndDirection;
        public int BarIndex;
        public double Cover;
        public int StartAngle;
        public int EndAngle;
        public double StartHookLength;
        public double EndHookLength;
        public double Diameter;
        public double BendDiameter;
        public string SteelName;
    }
}
