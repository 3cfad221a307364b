namespace CurveGeometry
{
    /// <summary>
    /// Axis of a bar for RodGeometry: its nodes (flat x,y,z triples, PointCount of them), whether
    /// it closes on itself, its diameter, the bend radius at its inner nodes and at its ends, and the
    /// hook angles at its start and end (0: no hook).
    /// </summary>
    internal class RodConfig
    {
        public double[] AxisPoints;
        public int PointCount;
        public bool IsClosed;
        public double Diameter;
        public double BendRadius;
        public double EndBendRadius;
        public int StartHook;
        public int EndHook;
    }
}
