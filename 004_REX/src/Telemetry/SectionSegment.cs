using System;

namespace Telemetry
{
    /// <summary>
    /// Turns the axis points of one bar into its BarDefinition: the points, the length of the
    /// polyline, a shape code by point count and the direction the bar is laid out in.
    /// </summary>
    internal class SectionSegment
    {
        private double[] points;

        private double[] direction;

        private int count;

        private int hookStart;

        private int hookEnd;

        private double diameter;

        private int steelIndex;

        public SectionSegment(double[] points, double[] direction, int count, int hookStart, int hookEnd, double diameter, string steel, double hookBendDiameter, double bendDiameter, int steelIndex)
        {
            Init(points, direction, count, hookStart, hookEnd, diameter, steelIndex);
        }

        /// <summary>
        /// For dowels: the first direction is where the bar stands in the layout (for a loop, the
        /// first of its two), the other two its foot direction and local axis.
        /// </summary>
        public SectionSegment(double[] points, double[] baseDirection, double[] direction, double[] axis, int count, int hookStart, int hookEnd, double diameter, string steel, double hookBendDiameter, double bendDiameter, int steelIndex)
        {
            Init(points, baseDirection, count, hookStart, hookEnd, diameter, steelIndex);
        }

        private void Init(double[] points, double[] direction, int count, int hookStart, int hookEnd, double diameter, int steelIndex)
        {
            this.count = count;
            this.points = new double[3 * count];
            Array.Copy(points, this.points, Math.Min(points.Length, this.points.Length));
            this.direction = new double[3];
            if (direction != null)
            {
                Array.Copy(direction, this.direction, Math.Min(direction.Length, 3));
            }
            this.hookStart = hookStart;
            this.hookEnd = hookEnd;
            this.diameter = diameter;
            this.steelIndex = steelIndex;
        }

        public BarDefinition Build()
        {
            BarDefinition bar = new BarDefinition();
            bar.Points = points;
            bar.Direction = direction;
            bar.HookStart = hookStart;
            bar.HookEnd = hookEnd;
            bar.SteelIndex = steelIndex;
            bar.Cover = 0.5 * diameter;
            bar.Shape = count <= 2 ? "00" : (count == 3 ? "11" : "21");
            double length = 0.0;
            for (int i = 1; i < count; i++)
            {
                double dx = points[3 * i] - points[3 * i - 3];
                double dy = points[3 * i + 1] - points[3 * i - 2];
                double dz = points[3 * i + 2] - points[3 * i - 1];
                length += Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }
            bar.Length = length;
            return bar;
        }
    }
}
