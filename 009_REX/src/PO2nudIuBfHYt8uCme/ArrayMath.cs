namespace PO2nudIuBfHYt8uCme
{
    /// <summary>
    /// Access to points stored as flat x, y, z triples; point numbers are 1-based.
    /// </summary>
    internal class ArrayMath
    {
        /// <summary>The point of that number.</summary>
        public double[] GpLNFVtLx(double[] points, int number)
        {
            return new double[] { points[3 * (number - 1)], points[3 * (number - 1) + 1], points[3 * (number - 1) + 2] };
        }

        /// <summary>The z of the point of that number.</summary>
        public double hh(double[] points, int number)
        {
            return points[3 * (number - 1) + 2];
        }

        /// <summary>Sets the point of that number.</summary>
        public void hg(double[] points, int number, double x, double y, double z)
        {
            points[3 * (number - 1)] = x;
            points[3 * (number - 1) + 1] = y;
            points[3 * (number - 1) + 2] = z;
        }

        /// <summary>Copies a point of the source into the target.</summary>
        public void oHyxEgbBD(double[] target, int targetNumber, double[] source, int sourceNumber)
        {
            double[] p = GpLNFVtLx(source, sourceNumber);
            hg(target, targetNumber, p[0], p[1], p[2]);
        }

        /// <summary>The first count points only.</summary>
        public double[] hi(double[] points, int count)
        {
            double[] result = new double[3 * count];
            System.Array.Copy(points, result, result.Length);
            return result;
        }
    }
}
