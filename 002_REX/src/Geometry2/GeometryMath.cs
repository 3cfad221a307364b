/*
 * Vector helpers on double arrays of three components, covering lengths, products, rotation about
 * z and 2D line intersection, with angles in radians. Array results are always new arrays, and
 * inputs are left unchanged. ArcSinSafe yields an angle in [0, π], ResolveAngle widens it to [0,
 * 2π) using the sine, and AngleBetween builds on both. IntersectRotatedLines chains Perpendicular,
 * Scale, Add, Normalize, ComputeTangent and IntersectLines2D, where a line is held as the
 * coefficients (a, b, c) of ax + by + c = 0. The class keeps no state.
 */
namespace Geometry2
{
    using System;

    internal class GeometryMath
    {
        public const double RadiansToDegrees = 57.2957795130823;

        /// <summary>
        /// ArcSinSafe gives the angle in [0, π], and a sine below -0.001 reflects it to 2π minus
        /// that angle. Example: cosine 0 and sine -1 give π/2, then 3π/2.
        /// </summary>
        public double ResolveAngle(double cosine, double sine)
        {
            double num = this.ArcSinSafe(cosine);
            if ((sine < 0.0) && (Math.Abs(sine) > 0.001))
            {
                num = 8.0 * Math.Atan(1.0) - num;
            }
            return num;
        }

        /// <summary>
        /// Both vectors need a non-zero length. The sine is computed as a square root and is never
        /// negative, so the result stays in [0, π].
        /// </summary>
        public double AngleBetween(double[] first, double[] second)
        {
            double num = this.DotProduct(first, second);
            double A = num / (this.Length(first) * this.Length(second));
            double y = Math.Sqrt(1.0 - (A * A));
            return this.ResolveAngle(A, y);
        }

        /// <summary>
        /// Returns the arccosine in [0, π], because atan(-v/√(1-v²)) + π/2 equals acos(v).
        /// Magnitudes from 1 up to just under 2, after truncation to three decimals, snap to 0 for
        /// positive input and to π for negative input, which absorbs rounding just past ±1.
        /// </summary>
        public double ArcSinSafe(double value)
        {
            double angle;
            if (((long) (Math.Abs(value) * 1000.0)) / 1000L == 1L)
            {
                if (value > 0.0)
                {
                    angle = 0.0;
                }
                else
                {
                    angle = 4.0 * Math.Atan(1.0);
                }
            }
            else
            {
                angle = Math.Atan(-value / Math.Sqrt((-value * value) + 1.0)) + (2.0 * Math.Atan(1.0));
            }
            return angle;
        }

        /// <summary>
        /// Order matters: the result is end minus start.
        /// </summary>
        public double[] Subtract(double[] start, double[] end)
        {
            double[] result = new double[3];
            for (int i = 0; i < 3; i++)
            {
                result[i] = end[i] - start[i];
            }
            return result;
        }

        /// <summary>
        /// A zero-length vector returns the zero vector instead of dividing by zero.
        /// </summary>
        public double[] Normalize(double[] vector)
        {
            double[] result = new double[3];
            double num2 = this.Length(vector);
            if (num2 != 0.0)
            {
                for (int i = 0; i < vector.Length; i++)
                {
                    result[i] = vector[i] / num2;
                }
            }
            return result;
        }

        public double Length(double[] vector)
        {
            double num = 0.0;
            for (int i = 0; i < vector.Length; i++)
            {
                num += vector[i] * vector[i];
            }
            return Math.Sqrt(num);
        }

        /// <summary>
        /// Maps (x, y, z) to (y, -x, z), a clockwise quarter turn in the xy-plane, then normalises.
        /// Example: (1, 0, 0) gives (0, -1, 0).
        /// </summary>
        public double[] Perpendicular(double[] vector)
        {
            double[] array = new double[3];
            array[0] = vector[1];
            array[1] = -vector[0];
            array[2] = vector[2];
            return this.Normalize(array);
        }

        public double[] Add(double[] first, double[] second)
        {
            double[] result = new double[3];
            for (int j = 0; j < first.Length; j++)
            {
                result[j] = first[j] + second[j];
            }
            return result;
        }

        public double[] Scale(double[] vector, double factor)
        {
            double[] result = new double[3];
            for (int i = 0; i < vector.Length; i++)
            {
                result[i] = vector[i] * factor;
            }
            return result;
        }

        /// <summary>
        /// Counter-clockwise rotation about z by an angle in radians; z is kept.
        /// </summary>
        public double[] RotateZ(double[] vector, double angle)
        {
            double[] array = new double[3];
            array[0] = (Math.Cos(angle) * vector[0]) - (Math.Sin(angle) * vector[1]);
            array[1] = (Math.Sin(angle) * vector[0]) + (Math.Cos(angle) * vector[1]);
            array[2] = vector[2];
            return array;
        }

        public double[] NewVector3()
        {
            return new double[3];
        }

        /// <summary>
        /// Builds the coefficients (a, b, c) of the line ax + by + c = 0 through point along
        /// direction. Example: point (0, 2) with direction (1, 0) gives (0, -1, 2), the line y = 2.
        /// </summary>
        public double[] ComputeTangent(double[] point, double[] direction)
        {
            double[] array = new double[3];
            array[0] = direction[1];
            array[1] = -direction[0];
            array[2] = -(array[0] * point[0]) - (array[1] * point[1]);
            return array;
        }

        /// <summary>
        /// Solves both line equations by Cramer's rule and returns (x, y). A zero determinant means
        /// parallel or coincident lines and yields null.
        /// </summary>
        public double[] IntersectLines2D(double[] firstLine, double[] secondLine)
        {
            double num;
            double num2;
            double num3;
            double[] intersection = new double[2];
            num = (firstLine[0] * secondLine[1]) - (secondLine[0] * firstLine[1]);
            if (num == 0.0)
            {
                return null;
            }
            num2 = (-firstLine[2] * secondLine[1]) + (secondLine[2] * firstLine[1]);
            num3 = (-firstLine[0] * secondLine[2]) + (secondLine[0] * firstLine[2]);
            intersection[0] = num2 / num;
            intersection[1] = num3 / num;
            return intersection;
        }

        /// <summary>
        /// For a positive offset, shifts point to the left of the first direction and to the right
        /// of the second. It then draws a line through each shifted point along its direction and
        /// returns their 2D intersection, or null when the directions are parallel.
        /// </summary>
        public double[] IntersectRotatedLines(double[] point, double[] firstDirection, double[] secondDirection, double offset)
        {
            double[] array = this.Add(point, this.Scale(this.Perpendicular(firstDirection), -offset));
            double[] b = this.Add(point, this.Scale(this.Perpendicular(secondDirection), offset));
            array = this.ComputeTangent(array, this.Normalize(firstDirection));
            b = this.ComputeTangent(b, this.Normalize(secondDirection));
            return this.IntersectLines2D(array, b);
        }

        public double[] CrossProduct(double[] first, double[] second)
        {
            double[] array = new double[3];
            array[0] = (first[1] * second[2]) - (first[2] * second[1]);
            array[1] = -((first[0] * second[2]) - (first[2] * second[0]));
            array[2] = (first[0] * second[1]) - (first[1] * second[0]);
            return array;
        }

        public double DotProduct(double[] first, double[] second)
        {
            return ((first[0] * second[0]) + (first[1] * second[1]) + (first[2] * second[2]));
        }

        /// <summary>
        /// The step length is the dot product of (point minus origin) with the normal, subtracted
        /// along the normal from the point.
        /// </summary>
        public double[] ProjectOntoPlane(double[] point, double[] origin, double[] normal)
        {
            // A zero normal normalises to the zero vector, so the point comes back unchanged.
            double[] a = this.Normalize(normal);
            return this.Subtract(this.Scale(a, this.DotProduct(this.Subtract(origin, point), a)), point);
        }
    }
}
