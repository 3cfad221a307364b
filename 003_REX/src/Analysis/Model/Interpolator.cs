namespace Analysis
{
    /// <summary>
    /// Access to points kept in flat X, Y, Z arrays. Point indices are 1-based.
    /// </summary>
    internal class Interpolator
    {
        public double GetX(double[] points, int index) { return points[3 * (index - 1)]; }

        public double GetY(double[] points, int index) { return points[3 * (index - 1) + 1]; }

        public double GetZ(double[] points, int index) { return points[3 * (index - 1) + 2]; }

        public double[] GetPoint(double[] points, int index)
        {
            return new double[] { GetX(points, index), GetY(points, index), GetZ(points, index) };
        }

        public void SetPoint(double[] points, int index, double x, double y, double z)
        {
            points[3 * (index - 1)] = x;
            points[3 * (index - 1) + 1] = y;
            points[3 * (index - 1) + 2] = z;
        }

        /// <summary>Copies point sourceIndex of source to point targetIndex of target.</summary>
        public void CopyPoint(double[] target, int targetIndex, double[] source, int sourceIndex)
        {
            SetPoint(target, targetIndex, GetX(source, sourceIndex), GetY(source, sourceIndex), GetZ(source, sourceIndex));
        }

        /// <summary>The first count points of the array.</summary>
        public double[] Truncate(double[] points, int count)
        {
            double[] result = new double[3 * count];
            System.Array.Copy(points, result, 3 * count);
            return result;
        }

        public double MinX(double[] points)
        {
            double min = double.MaxValue;
            for (int i = 1; i <= points.Length / 3; i++)
                min = System.Math.Min(min, GetX(points, i));
            return min;
        }

        public double MaxX(double[] points)
        {
            double max = double.MinValue;
            for (int i = 1; i <= points.Length / 3; i++)
                max = System.Math.Max(max, GetX(points, i));
            return max;
        }
    }
}
