using System;

namespace SectionGeometry
{
    /// <summary>
    /// Vector operations on 3-component arrays.
    /// </summary>
    internal class VectorMath
    {
        public double[] Add(double[] a, double[] b)
        {
            return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
        }

        public double[] Subtract(double[] a, double[] b)
        {
            return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        }

        public double[] Scale(double[] a, double factor)
        {
            return new double[] { a[0] * factor, a[1] * factor, a[2] * factor };
        }

        public double Length(double[] a)
        {
            return Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
        }

        /// <summary>
        /// A zero vector stays zero.
        /// </summary>
        public double[] Unit(double[] a)
        {
            double length = Length(a);
            if (length == 0)
                return new double[3];
            return Scale(a, 1.0 / length);
        }

        public double[] Direction(double[] a)
        {
            return Unit(a);
        }

        /// <summary>
        /// Angle between two vectors, 0 to pi; 0 when either is a zero vector.
        /// </summary>
        public double Angle(double[] a, double[] b)
        {
            double la = Length(a);
            double lb = Length(b);
            if (la == 0 || lb == 0)
                return 0;
            double cos = (a[0] * b[0] + a[1] * b[1] + a[2] * b[2]) / (la * lb);
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
        }
    }
}
