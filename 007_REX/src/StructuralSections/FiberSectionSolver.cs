using System;
using REX.DReinfPileCap;

namespace StructuralSections
{
    /// <summary>
    /// Makes one open bar from its axis points (the first count points of shape). The tangents
    /// tell the direction the end hooks turn to; where the bar has a hook angle at an end, the
    /// hook leg (hookLength, or 12 bar diameters) is added at that end of AxisPoints, turned by
    /// the angle from the bar toward the tangent.
    /// </summary>
    internal class FiberSectionSolver
    {
        private const double DefaultHookFactor = 12.0;
        private readonly double[] shape;
        private readonly double[] startTangent;
        private readonly double[] endTangent;
        private readonly int count;
        private readonly double startAngle;
        private readonly double endAngle;
        private readonly double diameter;
        private readonly double hookLength;
        private readonly double hookBendDiameter;
        private readonly double mandrelDiameter;
        private readonly int barIndex;

        public FiberSectionSolver(double[] shape, double[] startTangent, double[] endTangent, int count, double startAngle, double endAngle, double diameter, double hookLength, double hookBendDiameter, double mandrelDiameter, int barIndex)
        {
            this.shape = shape;
            this.startTangent = startTangent;
            this.endTangent = endTangent;
            this.count = count;
            this.startAngle = startAngle;
            this.endAngle = endAngle;
            this.diameter = diameter;
            this.hookLength = hookLength;
            this.hookBendDiameter = hookBendDiameter;
            this.mandrelDiameter = mandrelDiameter;
            this.barIndex = barIndex;
        }

        public HookedSegment Build()
        {
            double[] points = new double[3 * count];
            Array.Copy(shape, points, 3 * count);
            HookedSegment segment = new HookedSegment();
            segment.Points = points;
            segment.StartDirection = startTangent;
            segment.EndDirection = endTangent;
            segment.BarIndex = barIndex;
            segment.StartAngle = (int)Math.Round(startAngle);
            segment.EndAngle = (int)Math.Round(endAngle);
            double leg = hookLength > 0.0 ? hookLength : DefaultHookFactor * diameter;
            segment.StartHookLength = startAngle != 0.0 ? leg : 0.0;
            segment.EndHookLength = endAngle != 0.0 ? leg : 0.0;
            segment.Diameter = diameter;
            segment.BendDiameter = mandrelDiameter;
            double[] first = Leg(points, 1, 0, startTangent, startAngle, segment.StartHookLength);
            double[] last = Leg(points, count - 2, count - 1, endTangent, endAngle, segment.EndHookLength);
            int size = points.Length + (first != null ? 3 : 0) + (last != null ? 3 : 0);
            segment.AxisPoints = new double[size];
            int at = 0;
            if (first != null)
            {
                first.CopyTo(segment.AxisPoints, 0);
                at = 3;
            }
            points.CopyTo(segment.AxisPoints, at);
            if (last != null)
            {
                last.CopyTo(segment.AxisPoints, at + points.Length);
            }
            return segment;
        }

        /// <summary>
        /// End point of the hook leg at point 'end' of the bar (coming from point 'from'), or null
        /// without a hook.
        /// </summary>
        private static double[] Leg(double[] points, int from, int end, double[] tangent, double angleDegrees, double length)
        {
            if (angleDegrees == 0.0 || length <= 0.0 || from < 0 || tangent == null)
            {
                return null;
            }
            double[] along = new double[3];
            double size = 0.0;
            double turn = 0.0;
            for (int k = 0; k < 3; k++)
            {
                along[k] = points[3 * end + k] - points[3 * from + k];
                size += along[k] * along[k];
                turn += tangent[k] * tangent[k];
            }
            size = Math.Sqrt(size);
            turn = Math.Sqrt(turn);
            if (size < 1E-09 || turn < 1E-09)
            {
                return null;
            }
            double angle = angleDegrees * Math.PI / 180.0;
            double[] leg = new double[3];
            for (int k = 0; k < 3; k++)
            {
                double direction = Math.Cos(angle) * along[k] / size + Math.Sin(angle) * tangent[k] / turn;
                leg[k] = points[3 * end + k] + direction * length;
            }
            return leg;
        }
    }
}
