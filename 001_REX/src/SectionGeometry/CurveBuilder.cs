using System;

namespace SectionGeometry
{
    /// <summary>
    /// Makes a stirrup from the outline points it follows: keeps the outline and works out the
    /// stirrup axis, moved inward by the cover and half the stirrup diameter.
    /// </summary>
    internal class CurveBuilder
    {
        private readonly double[] points;
        private readonly int count;
        private readonly bool closed;
        private readonly double diameter;
        private readonly string grade;
        private readonly double cover;
        private readonly double mandrelDiameter;
        private readonly double hookLength;
        private readonly int startHook;
        private readonly int endHook;
        private readonly int index;

        public CurveBuilder(double[] points, int count, bool closed, double diameter, string grade, double cover, double mandrelDiameter, double hookLength, int startHook, int endHook, int index)
        {
            this.points = points;
            this.count = Math.Min(count, points.Length / 3);
            this.closed = closed;
            this.diameter = diameter;
            this.grade = grade;
            this.cover = cover;
            this.mandrelDiameter = mandrelDiameter;
            this.hookLength = hookLength;
            this.startHook = startHook;
            this.endHook = endHook;
            this.index = index;
        }

        public CurveSegment Build()
        {
            CurveSegment segment = new CurveSegment();
            int stored = closed ? count + 1 : count;
            segment.OuterPoints = new double[3 * stored];
            Array.Copy(points, segment.OuterPoints, 3 * count);
            segment.AxisPoints = new double[3 * stored];
            double offset = cover + 0.5 * diameter;
            double side = Orientation() >= 0 ? 1.0 : -1.0;
            for (int i = 0; i < count; i++)
            {
                double[] p = OffsetVertex(i, offset * side);
                Array.Copy(p, 0, segment.AxisPoints, 3 * i, 3);
            }
            if (closed)
            {
                Array.Copy(points, 0, segment.OuterPoints, 3 * count, 3);
                Array.Copy(segment.AxisPoints, 0, segment.AxisPoints, 3 * count, 3);
            }
            segment.PointCount = stored;
            segment.Closed = closed;
            segment.Radius = cover;
            segment.BarOffset = diameter;
            segment.BendDiameter = mandrelDiameter;
            segment.Diameter = diameter;
            segment.HookLength = hookLength;
            segment.Grade = grade;
            segment.StepCount = index;
            segment.LearningRate = cover;
            segment.ForwardBuffer = startHook;
            segment.BackwardBuffer = endHook;
            return segment;
        }

        /// <summary>
        /// Twice the signed area of the path closed back to its start: positive when it runs
        /// counter-clockwise. Edges walked there and back cancel out.
        /// </summary>
        private double Orientation()
        {
            double sum = 0;
            for (int i = 0; i < count; i++)
            {
                int j = (i + 1) % count;
                sum += X(i) * Y(j) - X(j) * Y(i);
            }
            return sum;
        }

        private double X(int i) { return points[3 * i]; }

        private double Y(int i) { return points[3 * i + 1]; }

        private double Z(int i) { return points[3 * i + 2]; }

        /// <summary>
        /// Moves vertex i to the left of the path by distance (to the inside of a counter-clockwise
        /// path); a corner goes to the crossing of both moved sides, an open end along its one
        /// side.
        /// </summary>
        private double[] OffsetVertex(int i, double distance)
        {
            bool hasPrev = closed || i > 0;
            bool hasNext = closed || i < count - 1;
            int prev = (i - 1 + count) % count;
            int next = (i + 1) % count;
            double[] nPrev = hasPrev ? LeftNormal(prev, i) : null;
            double[] nNext = hasNext ? LeftNormal(i, next) : null;
            if (nPrev == null)
                nPrev = nNext;
            if (nNext == null)
                nNext = nPrev;
            if (nPrev == null)
                return new double[] { X(i), Y(i), Z(i) };
            double bx = nPrev[0] + nNext[0];
            double by = nPrev[1] + nNext[1];
            double dot = nPrev[0] * nNext[0] + nPrev[1] * nNext[1];
            double factor = 1.0 + dot;
            // Sides that fold back on each other keep the plain normal offset.
            if (factor < 1e-6)
                return new double[] { X(i) + nPrev[0] * distance, Y(i) + nPrev[1] * distance, Z(i) };
            return new double[] { X(i) + bx / factor * distance, Y(i) + by / factor * distance, Z(i) };
        }

        private double[] LeftNormal(int from, int to)
        {
            double dx = X(to) - X(from);
            double dy = Y(to) - Y(from);
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
                return null;
            return new double[] { -dy / length, dx / length };
        }
    }
}
