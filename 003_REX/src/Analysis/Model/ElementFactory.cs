namespace Analysis
{
    /// <summary>
    /// Makes one bar of a set from its points and the data of its catalog record: hook angles in
    /// degrees, diameter, steel name and the two bend lengths.
    /// </summary>
    internal class ElementFactory
    {
        private readonly double[] points;
        private readonly double[] direction;
        private readonly double[] normal;
        private readonly int pointCount;
        private readonly int startHook;
        private readonly int endHook;
        private readonly double diameter;
        private readonly string steel;
        private readonly double bendLength;
        private readonly double hookBendLength;
        private readonly int barIndex;

        public ElementFactory(double[] points, double[] direction, int pointCount, int startHook, int endHook,
            double diameter, string steel, double bendLength, double hookBendLength, int barIndex)
            : this(points, direction, direction, pointCount, startHook, endHook, diameter, steel, bendLength, hookBendLength, barIndex)
        {
        }

        /// <summary>The first direction is where the start of the bar turns to, the second where its end turns to.</summary>
        public ElementFactory(double[] points, double[] firstDirection, double[] secondDirection, int pointCount, int startHook, int endHook,
            double diameter, string steel, double bendLength, double hookBendLength, int barIndex)
        {
            this.points = points;
            direction = firstDirection;
            normal = secondDirection;
            this.pointCount = pointCount;
            this.startHook = startHook;
            this.endHook = endHook;
            this.diameter = diameter;
            this.steel = steel;
            this.bendLength = bendLength;
            this.hookBendLength = hookBendLength;
            this.barIndex = barIndex;
        }

        public BarData.BarLayout Create()
        {
            BarData.BarLayout bar = new BarData.BarLayout();
            bar.Points = new double[3 * pointCount];
            System.Array.Copy(points, bar.Points, 3 * pointCount);
            bar.Direction = (double[])direction.Clone();
            bar.Normal = (double[])normal.Clone();
            bar.BarIndex = barIndex;
            bar.Diameter = diameter;
            bar.SteelName = steel ?? "";
            bar.BendDiameter = bendLength;
            bar.StartHookAngle = startHook;
            bar.EndHookAngle = endHook;
            bar.StartHookLength = hookBendLength;
            bar.EndHookLength = hookBendLength;
            double length = 0.0;
            for (int i = 1; i < pointCount; i++)
            {
                double dx = points[3 * i] - points[3 * i - 3];
                double dy = points[3 * i + 1] - points[3 * i - 2];
                double dz = points[3 * i + 2] - points[3 * i - 1];
                length += System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }
            bar.Length = length;
            return bar;
        }
    }
}
