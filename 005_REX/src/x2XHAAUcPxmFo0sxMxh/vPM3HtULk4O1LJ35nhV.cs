using System;
using Autodesk.Revit.Geometry;

namespace x2XHAAUcPxmFo0sxMxh
{
    /// <summary>
    /// Point and vector steps of the bar layout: moving a point along directions, turning a
    /// vector, rounding to a step, comparing angles.
    /// </summary>
    internal static class vPM3HtULk4O1LJ35nhV
    {
        private const double Tolerance = 1e-05;

        /// <summary>The point moved by length along the direction.</summary>
        public static XYZ t2GwCuO83(XYZ point, XYZ direction, double length)
        {
            return new XYZ(point.X + direction.X * length, point.Y + direction.Y * length, point.Z + direction.Z * length);
        }

        /// <summary>The point moved by length1 along direction1 and by length2 along direction2.</summary>
        public static XYZ HWHM9oK4f(XYZ point, XYZ direction1, double length1, XYZ direction2, double length2)
        {
            return t2GwCuO83(t2GwCuO83(point, direction1, length1), direction2, length2);
        }

        /// <summary>The opposite vector.</summary>
        public static XYZ wPC8QqPQD(XYZ vector)
        {
            return new XYZ(-vector.X, -vector.Y, -vector.Z);
        }

        /// <summary>The points as an array (the same point objects).</summary>
        public static XYZArray iqaUZsgxt(XYZ[] points)
        {
            XYZArray array = new XYZArray();
            foreach (XYZ point in points)
                array.Append(point);
            return array;
        }

        /// <summary>Unit vector from a to b.</summary>
        public static XYZ koQLW3SbO(XYZ a, XYZ b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z;
            double length = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (length < Tolerance)
                return new XYZ(0.0, 0.0, 0.0);
            return new XYZ(dx / length, dy / length, dz / length);
        }

        /// <summary>The vector turned about the axis by the angle in degrees (counter-clockwise).</summary>
        public static XYZ LVSRB7XAy(XYZ vector, LAiu5vUkODZy0aOFmWZ.bj axis, double degrees)
        {
            double angle = degrees * Math.PI / 180.0;
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            return new XYZ(vector.X * cos - vector.Y * sin, vector.X * sin + vector.Y * cos, vector.Z);
        }

        /// <summary>The value rounded to a multiple of the step.</summary>
        public static double r0TVYf759(double value, double step, vDb1hhUqvQilk9nQsA7.JENkTYUGdlScZmIyVx7 mode)
        {
            if (step <= 0.0)
                return value;
            return Math.Round(value / step, MidpointRounding.AwayFromZero) * step;
        }

        /// <summary>True when the two values differ by less than the tolerance.</summary>
        public static bool eWtqxZGld(double a, double b)
        {
            return Math.Abs(a - b) < Tolerance;
        }

        /// <summary>Radians to degrees.</summary>
        public static double lgfNam6T3(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        public static void nnqkUVYV4(ref int a, ref int b)
        {
            int swap = a;
            a = b;
            b = swap;
        }

        /// <summary>Reverses the order of the points.</summary>
        public static void xo(ref XYZArray points)
        {
            XYZArray reversed = new XYZArray();
            for (int i = points.Size - 1; i >= 0; i--)
                reversed.Append(points[i]);
            points = reversed;
        }
    }
}
