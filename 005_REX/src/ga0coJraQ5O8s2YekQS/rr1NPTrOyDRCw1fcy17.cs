namespace ga0coJraQ5O8s2YekQS
{
    /// <summary>
    /// Points kept in a flat array (x, y, z of each point in turn). Methods taking a point number
    /// count from 1, except ig, which takes the 0-based index.
    /// </summary>
    internal class rr1NPTrOyDRCw1fcy17
    {
        /// <summary>Turns the points round in place so that point index (0-based) comes first.</summary>
        public void ig(double[] points, int index)
        {
            int count = points.Length / 3;
            if (count == 0)
                return;
            index = ((index % count) + count) % count;
            double[] copy = (double[])points.Clone();
            for (int i = 0; i < count * 3; i++)
                points[i] = copy[(i + index * 3) % (count * 3)];
        }

        /// <summary>Point number n.</summary>
        public double[] Hf2MafemC(double[] points, int n)
        {
            int i = (n - 1) * 3;
            return new double[] { points[i], points[i + 1], points[i + 2] };
        }

        /// <summary>Z of point number n.</summary>
        public double eUYwDhOdl(double[] points, int n)
        {
            return points[(n - 1) * 3 + 2];
        }

        /// <summary>Sets point number n.</summary>
        public void mJSNfc3rl(double[] points, int n, double x, double y, double z)
        {
            int i = (n - 1) * 3;
            points[i] = x;
            points[i + 1] = y;
            points[i + 2] = z;
        }

        /// <summary>Copies point number m of source to point number n of points.</summary>
        public void FuenwNXyK(double[] points, int n, double[] source, int m)
        {
            double[] p = Hf2MafemC(source, m);
            mJSNfc3rl(points, n, p[0], p[1], p[2]);
        }

        /// <summary>The first count points.</summary>
        public double[] kTvRHEk2E(double[] points, int count)
        {
            double[] result = new double[count * 3];
            System.Array.Copy(points, result, System.Math.Min(result.Length, points.Length));
            return result;
        }
    }
}
