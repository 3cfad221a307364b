namespace BarShapes
{
    /// <summary>
    /// One bar shape of a distribution: its points (Origin, Iterations of them; Direction a copy
    /// with PointCount), the distribution direction (Intersection), the hook directions at the
    /// start (Normal) and end (Tangent), the start and end hook angles (Revision, EndHook) with
    /// their lengths (Tolerance, Axis), the bar diameter (Magnitude), steel name (Label), bend
    /// diameters (Scale, Offset), cover (Threshold), shape length (Bias) and the bar index in the
    /// bar table (Phase). Copying this struct shares its arrays.
    /// </summary>
    internal struct TrajectoryState
    {
        public double[] Origin;
        public int Iterations;
        public double[] Direction;
        public int PointCount;
        public double[] Intersection;
        public double[] Normal;
        public double[] Tangent;
        public int Revision;
        public int EndHook;
        public double Tolerance;
        public double Axis;
        public double Magnitude;
        public string Label;
        public double Scale;
        public double Offset;
        public double Threshold;
        public double Bias;
        public int Phase;
    }
}
