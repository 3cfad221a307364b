namespace App.Layout
{
    /// <summary>
    /// One distributed bar (a ring or stirrup) for the drawing: its outline and bar points as flat
    /// x, y, z lists, the bar data and its index in the bar table.
    /// </summary>
    internal struct Slot
    {
        public double[] Points;
        public double[] BarPoints;
        public int PointCount;
        public bool IsOpen;
        public double Diameter;
        public string Grade;
        public double Cover;
        public double BendDiameter;
        public double HookBendDiameter;
        public int StartHookAngle;
        public int EndHookAngle;
        public int BarIndex;
        public double LapSplice;
        public int Angle;
    }
}
