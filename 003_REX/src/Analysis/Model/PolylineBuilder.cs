namespace Analysis
{
    /// <summary>
    /// Makes a bar bent along an outline. A closed outline is the concrete face: the bar axis is
    /// moved inside it by the cover plus half the bar diameter.
    /// </summary>
    internal class PolylineBuilder
    {
        private readonly double[] outline;
        private readonly int pointCount;
        private readonly bool closed;
        private readonly double diameter;
        private readonly string steel;
        private readonly double cover;
        private readonly double bendLength;
        private readonly double hookBendLength;
        private readonly int startHook;
        private readonly int endHook;
        private readonly int barIndex;

        public PolylineBuilder(double[] outline, int pointCount, bool closed, double diameter, string steel, double cover,
            double bendLength, double hookBendLength, int startHook, int endHook, int barIndex)
        {
            this.outline = outline;
            this.pointCount = pointCount;
            this.closed = closed;
            this.diameter = diameter;
            this.steel = steel;
            this.cover = cover;
            this.bendLength = bendLength;
            this.hookBendLength = hookBendLength;
            this.startHook = startHook;
            this.endHook = endHook;
            this.barIndex = barIndex;
        }

        public Layer Build()
        {
            Layer layer = new Layer();
            layer.Points = closed ? Inset(cover + 0.5 * diameter) : (double[])outline.Clone();
            layer.IsClosed = closed;
            layer.BarIndex = barIndex;
            layer.Diameter = diameter;
            layer.Cover = cover;
            layer.SteelName = steel ?? "";
            layer.BendDiameter = bendLength;
            layer.StartHookAngle = startHook;
            layer.EndHookAngle = endHook;
            layer.StartHookLength = hookBendLength;
            layer.EndHookLength = hookBendLength;
            return layer;
        }

        /// <summary>
        /// Moves every edge of the outline (in the X, Y plane) inward by distance and joins the
        /// moved edges at their intersections.
        /// </summary>
        private double[] Inset(double distance)
        {
            int n = pointCount;
            double area = 0.0;
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                area += outline[3 * i] * outline[3 * j + 1] - outline[3 * j] * outline[3 * i + 1];
            }
            // Inward is to the left of each edge for a counter-clockwise outline, to the right otherwise.
            double side = area >= 0.0 ? 1.0 : -1.0;
            double[] result = new double[3 * n];
            for (int i = 0; i < n; i++)
            {
                int prev = (i + n - 1) % n;
                int next = (i + 1) % n;
                double[] n1 = InwardNormal(prev, i, side);
                double[] n2 = InwardNormal(i, next, side);
                // The corner moves along the bisector so that it lies at distance from both edges.
                double bx = n1[0] + n2[0];
                double by = n1[1] + n2[1];
                double dot = bx * n1[0] + by * n1[1];
                double scale = System.Math.Abs(dot) < 1e-9 ? 0.0 : distance / dot;
                result[3 * i] = outline[3 * i] + bx * scale;
                result[3 * i + 1] = outline[3 * i + 1] + by * scale;
                result[3 * i + 2] = outline[3 * i + 2];
            }
            return result;
        }

        private double[] InwardNormal(int from, int to, double side)
        {
            double dx = outline[3 * to] - outline[3 * from];
            double dy = outline[3 * to + 1] - outline[3 * from + 1];
            double length = System.Math.Sqrt(dx * dx + dy * dy);
            if (length < 1e-12)
                return new double[] { 0.0, 0.0 };
            return new double[] { -dy / length * side, dx / length * side };
        }
    }
}
