using System;
using REX.DReinfPileCap;

namespace StructuralSections
{
    /// <summary>
    /// Makes one loop or stirrup bar from its outline: the first count points of shape, moved
    /// into the outline (to its right, the outlines run clockwise in plan) by offset plus half
    /// the bar diameter when offset is not 0; a closed bar ends with its first point again.
    /// </summary>
    internal class LineSegmentBuilder
    {
        private readonly double[] shape;
        private readonly int count;
        private readonly bool closed;
        private readonly double diameter;
        private readonly double hookLength;
        private readonly double offset;
        private readonly double hookBendDiameter;
        private readonly double mandrelDiameter;
        private readonly double startAngle;
        private readonly double endAngle;
        private readonly int barIndex;

        public LineSegmentBuilder(double[] shape, int count, bool closed, double diameter, double hookLength, double offset, double hookBendDiameter, double mandrelDiameter, double startAngle, double endAngle, int barIndex)
        {
            this.shape = shape;
            this.count = count;
            this.closed = closed;
            this.diameter = diameter;
            this.hookLength = hookLength;
            this.offset = offset;
            this.hookBendDiameter = hookBendDiameter;
            this.mandrelDiameter = mandrelDiameter;
            this.startAngle = startAngle;
            this.endAngle = endAngle;
            this.barIndex = barIndex;
        }

        public StirrupSegment Build()
        {
            double[] points = new double[3 * count];
            Array.Copy(shape, points, 3 * count);
            if (offset != 0.0)
            {
                points = OffsetPoints(points, count, closed, offset + diameter / 2.0);
            }
            if (closed)
            {
                double[] loop = new double[points.Length + 3];
                points.CopyTo(loop, 0);
                Array.Copy(points, 0, loop, points.Length, 3);
                points = loop;
            }
            StirrupSegment segment = new StirrupSegment();
            segment.Points = points;
            segment.AxisPoints = (double[])points.Clone();
            segment.BarIndex = barIndex;
            segment.Cover = offset;
            segment.StartAngle = (int)Math.Round(startAngle);
            segment.EndAngle = (int)Math.Round(endAngle);
            segment.StartHookLength = hookLength;
            segment.EndHookLength = hookLength;
            segment.Diameter = diameter;
            segment.BendDiameter = mandrelDiameter;
            return segment;
        }

        /// <summary>
        /// Moves a plan polyline (x, y; z kept) to the right of its direction by distance: each
        /// corner to the crossing of its two moved edges, the ends of an open one square to their
        /// edge.
        /// </summary>
        internal static double[] OffsetPoints(double[] points, int n, bool closed, double distance)
        {
            double[] result = new double[3 * n];
            for (int i = 0; i < n; i++)
            {
                int previous = i - 1;
                int next = i + 1;
                if (closed)
                {
                    previous = (i + n - 1) % n;
                    next = (i + 1) % n;
                }
                double[] inDirection = previous >= 0 ? Direction(points, previous, i) : null;
                double[] outDirection = next < n ? Direction(points, i, next) : null;
                if (inDirection == null)
                {
                    inDirection = outDirection;
                }
                if (outDirection == null)
                {
                    outDirection = inDirection;
                }
                double x = points[3 * i];
                double y = points[3 * i + 1];
                double[] moved = new double[] { x, y };
                if (inDirection != null)
                {
                    // Right-hand normals of the two edges; the corner moves along their bisector.
                    double[] n1 = new double[] { inDirection[1], -inDirection[0] };
                    double[] n2 = new double[] { outDirection[1], -outDirection[0] };
                    double[] bisector = new double[] { n1[0] + n2[0], n1[1] + n2[1] };
                    double dot = bisector[0] * n1[0] + bisector[1] * n1[1];
                    if (Math.Abs(dot) > 1E-09)
                    {
                        moved[0] = x + bisector[0] * distance / dot;
                        moved[1] = y + bisector[1] * distance / dot;
                    }
                }
                result[3 * i] = moved[0];
                result[3 * i + 1] = moved[1];
                result[3 * i + 2] = points[3 * i + 2];
            }
            return result;
        }

        private static double[] Direction(double[] points, int from, int to)
        {
            double dx = points[3 * to] - points[3 * from];
            double dy = points[3 * to + 1] - points[3 * from + 1];
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length < 1E-09)
            {
                return null;
            }
            return new double[] { dx / length, dy / length };
        }
    }
}
