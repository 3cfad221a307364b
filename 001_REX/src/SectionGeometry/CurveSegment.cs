namespace SectionGeometry
{
    /// <summary>
    /// One stirrup of a section, as CurveBuilder makes it. Lengths are in the section's units.
    /// </summary>
    internal class CurveSegment
    {
        /// <summary>
        /// Outline the stirrup follows (the concrete contour, before the cover); a closed outline
        /// repeats its first point at the end.
        /// </summary>
        public double[] OuterPoints;
        /// <summary>
        /// Stirrup axis: the outline moved inward by the cover and half the stirrup diameter.
        /// </summary>
        public double[] AxisPoints;
        public int PointCount;
        public bool Closed;
        /// <summary>
        /// Distance from the concrete face to the stirrup.
        /// </summary>
        public double Radius;
        /// <summary>
        /// Distance from the stirrup's outer face to the face the longitudinal bars bear on (the
        /// stirrup diameter).
        /// </summary>
        public double BarOffset;
        public double BendDiameter;
        public double Diameter;
        public double HookLength;
        public string Grade;
        /// <summary>
        /// Index of the bar group (and bar database row) of the stirrup.
        /// </summary>
        public int StepCount;
        /// <summary>
        /// Cover of the stirrup.
        /// </summary>
        public double LearningRate;
        /// <summary>
        /// Hook angles at the start and the end, in degrees (0: none).
        /// </summary>
        public int ForwardBuffer;
        public int BackwardBuffer;
    }
}
