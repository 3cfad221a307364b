using System;
using App.Geometry;

namespace Geometry
{
    /// <summary>
    /// Vector operations on double[3] points and directions for the bar shape builders. The plain
    /// operations are those of GeometryMath; the line helpers work in the XY plane.
    /// </summary>
    internal class VectorGeometry
    {
        public double[] Add(double[] a, double[] b) { return GeometryMath.Add(a, b); }

        public double[] Subtract(double[] a, double[] b) { return GeometryMath.Subtract(a, b); }

        public double[] Scale(double[] a, double m) { return GeometryMath.Scale(a, m); }

        public double Length(double[] a) { return GeometryMath.Length(a); }

        public double[] Normalize(double[] a) { return GeometryMath.Normalize(a); }

        public double AngleBetween(double[] a, double[] b) { return GeometryMath.AngleBetween(a, b); }

        public double[] CrossProduct(double[] a, double[] b) { return GeometryMath.Cross(a, b); }

        public double[] RotateZ(double[] a, double angle) { return GeometryMath.RotateZ(a, angle); }

        /// <summary>
        /// The direction turned by +90 degrees about Z (left normal in the XY plane).
        /// </summary>
        public double[] Perpendicular(double[] a)
        {
            return new double[] { -a[1], a[0], 0 };
        }

        /// <summary>
        /// Foot of the perpendicular from point onto the line through linePoint along direction.
        /// </summary>
        public double[] ProjectPointOntoLine(double[] point, double[] linePoint, double[] direction)
        {
            double[] unit = Normalize(direction);
            double t = GeometryMath.Dot(Subtract(point, linePoint), unit);
            return Add(linePoint, Scale(unit, t));
        }

        /// <summary>
        /// Coefficients {a, b, c} of the XY line a*x + b*y = c through point along direction.
        /// </summary>
        public double[] ComputeLineCoefficients(double[] point, double[] direction)
        {
            double a = -direction[1];
            double b = direction[0];
            return new double[] { a, b, a * point[0] + b * point[1] };
        }

        /// <summary>
        /// Intersection of two XY lines given as {a, b, c}; parallel lines give null.
        /// </summary>
        public double[] IntersectLines(double[] first, double[] second)
        {
            double det = first[0] * second[1] - first[1] * second[0];
            if (Math.Abs(det) < 1e-12)
            {
                return null;
            }
            return new double[]
            {
                (first[2] * second[1] - first[1] * second[2]) / det,
                (first[0] * second[2] - first[2] * second[0]) / det,
                0
            };
        }

        /// <summary>
        /// Corner of a polyline offset by offset to the left of its travel: prevDir runs from the
        /// previous node to point, nextDir from the next node to point. Collinear segments give
        /// the point moved along the common normal.
        /// </summary>
        public double[] IntersectOffsetLines(double[] point, double[] prevDir, double[] nextDir, double offset)
        {
            double[] prevNormal = Normalize(Perpendicular(prevDir));
            double[] nextNormal = Scale(Normalize(Perpendicular(nextDir)), -1);
            double[] prevLine = ComputeLineCoefficients(Add(point, Scale(prevNormal, offset)), prevDir);
            double[] nextLine = ComputeLineCoefficients(Add(point, Scale(nextNormal, offset)), nextDir);
            double[] corner = IntersectLines(prevLine, nextLine);
            return corner ?? Add(point, Scale(prevNormal, offset));
        }
    }
}
