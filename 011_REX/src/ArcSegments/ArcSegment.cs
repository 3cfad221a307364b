namespace ArcSegments
{
    /// <summary>
    /// One segment of a bar shape read from the analysis program: its bend angle, bend diameter
    /// (so bend radius, half of it) and length.
    /// </summary>
    internal class ArcSegment
    {
        private double angle;
        private double diameter;
        private double length;

        public double GetAngle() { return angle; }
        public void SetAngle(double value) { angle = value; }
        public double GetDiameter() { return diameter; }
        public void SetDiameter(double value) { diameter = value; }
        public double GetBendDiameter() { return diameter; }
        public double GetBendRadius() { return diameter / 2; }
        public double GetRadius() { return diameter / 2; }
        public double GetLength() { return length; }
        public void SetLength(double value) { length = value; }
    }
}
