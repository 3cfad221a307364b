using System;
using REX.DReinfSlabOpening;

namespace SlabOpeningRebar
{
    /// <summary>
    /// Builds a stirrup of the drawing from the concrete outline it wraps: each outline point is
    /// moved into the concrete by the cover plus half the bar diameter, so the bar's axis keeps that
    /// distance from every face. The outline is a flat x, y, z list; the offset is made in the x-y
    /// plane (z carried along), toward the side the outline turns to. A closed outline wraps
    /// around and its bar repeats the first point at the end.
    /// </summary>
    internal class SlabOpeningOutlineBuilder
    {
        private CurveSpec curve;

        public SlabOpeningOutlineBuilder(double[] outline, int pointCount, bool isClosed, double diameter, string steel, double cover, double bendDiameter, double hookBendDiameter, int hookStartAngle, int hookEndAngle, int barIndex)
        {
            curve.PointCount = pointCount;
            curve.Points = new double[pointCount * 3];
            Array.Copy(outline, curve.Points, pointCount * 3);
            curve.Steel = steel;
            curve.Diameter = diameter;
            curve.Cover = cover;
            curve.BendDiameter = bendDiameter;
            curve.HookBendDiameter = hookBendDiameter;
            curve.HookStart = hookStartAngle;
            curve.HookEnd = hookEndAngle;
            curve.BarIndex = barIndex;
            curve.IsClosed = isClosed;
            curve.IsRectangular = isClosed && pointCount == 4;
            curve.SectionPoints = BuildAxis(curve.Points, pointCount, isClosed, cover + diameter / 2.0);
        }

        public CurveSpec GetCurve()
        {
            return curve;
        }

        private static double[] BuildAxis(double[] outline, int count, bool isClosed, double distance)
        {
            int segments = isClosed ? count : count - 1;
            double[][] normals = new double[segments][];
            double turn = 0.0;
            for (int k = 0; k < segments; k++)
            {
                double[] d = Direction(outline, k, (k + 1) % count);
                double[] next = Direction(outline, (k + 1) % count, (k + 2) % count);
                if (k + 1 < segments || isClosed)
                {
                    turn += d[0] * next[1] - d[1] * next[0];
                }
                normals[k] = d;
            }
            // The bar lies on the side the outline turns to (inside the U or the loop).
            for (int k = 0; k < segments; k++)
            {
                double[] d = normals[k];
                normals[k] = turn >= 0.0 ? new double[] { -d[1], d[0] } : new double[] { d[1], -d[0] };
            }
            int total = isClosed ? count + 1 : count;
            double[] axis = new double[total * 3];
            for (int i = 0; i < count; i++)
            {
                double[] n;
                if (!isClosed && i == 0)
                {
                    n = normals[0];
                }
                else if (!isClosed && i == count - 1)
                {
                    n = normals[segments - 1];
                }
                else
                {
                    // Where two sides meet, the point moves to where both offset sides cross.
                    double[] n1 = normals[(i - 1 + segments) % segments];
                    double[] n2 = normals[i % segments];
                    double dot = n1[0] * n2[0] + n1[1] * n2[1];
                    double factor = Math.Abs(1.0 + dot) < 1E-09 ? 0.0 : 1.0 / (1.0 + dot);
                    n = new double[] { (n1[0] + n2[0]) * factor, (n1[1] + n2[1]) * factor };
                }
                axis[3 * i] = outline[3 * i] + n[0] * distance;
                axis[3 * i + 1] = outline[3 * i + 1] + n[1] * distance;
                axis[3 * i + 2] = outline[3 * i + 2];
            }
            if (isClosed)
            {
                Array.Copy(axis, 0, axis, count * 3, 3);
            }
            return axis;
        }

        /// <summary>Unit direction in the x-y plane from point a to point b.</summary>
        private static double[] Direction(double[] outline, int a, int b)
        {
            double dx = outline[3 * b] - outline[3 * a];
            double dy = outline[3 * b + 1] - outline[3 * a + 1];
            double length = Math.Sqrt(dx * dx + dy * dy);
            return length == 0.0 ? new double[] { 0.0, 0.0 } : new double[] { dx / length, dy / length };
        }
    }
}
