namespace REX.DReinfPileCap
{
    /// <summary>
    /// One bar of a hooked bar group: its axis points (x, y, z triples), the axis with hook legs
    /// (AxisPoints), the directions its end hooks turn to, its bar and hooks.
    /// </summary>
    internal struct HookedSegment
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
