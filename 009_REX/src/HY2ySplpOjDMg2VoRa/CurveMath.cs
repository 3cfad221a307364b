using System;

namespace HY2ySplpOjDMg2VoRa
{
    /// <summary>
    /// Plan vector helpers of the bar outline: directions, their perpendicular and scaling, and the point set in
    /// from a corner of the outline.
    /// </summary>
    internal class CurveMath
    {
        /// <summary>The unit direction from one point to another.</summary>
        public double[] oHyxEgbBD(double[] from, double[] to)
        {
            double x = to[0] - from[0], y = to[1] - from[1], z = to[2] - from[2];
            double length = Math.Sqrt(x * x + y * y + z * z);
            return length == 0 ? new double[3] : new double[] { x / length, y / length, z / length };
        }

        /// <summary>The direction turned a quarter turn to the left in plan.</summary>
        public double[] fq(double[] v)
        {
            return new double[] { -v[1], v[0], v[2] };
        }

        public double[] nwA39HZSA(double[] v, double factor)
        {
            return new double[] { v[0] * factor, v[1] * factor, v[2] * factor };
        }

        /// <summary>
        /// The point at the distance from both lines through the corner along the two directions, between them;
        /// where the lines run on in one, the point beside the corner.
        /// </summary>
        public double[] vIPjyG7eh(double[] corner, double[] toPrevious, double[] toNext, double distance)
        {
            double bx = toPrevious[0] + toNext[0], by = toPrevious[1] + toNext[1];
            double length = Math.Sqrt(bx * bx + by * by);
            if (length < 1e-9)
            {
                double[] side = fq(toNext);
                return new double[] { corner[0] + side[0] * distance, corner[1] + side[1] * distance, corner[2] };
            }
            bx /= length;
            by /= length;
            double sinHalf = Math.Abs(toNext[0] * by - toNext[1] * bx);
            double along = distance / Math.Max(sinHalf, 1e-9);
            return new double[] { corner[0] + bx * along, corner[1] + by * along, corner[2] };
        }
    }
}
