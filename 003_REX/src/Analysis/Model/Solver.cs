namespace Analysis
{
    /// <summary>
    /// Vector arithmetic on three-component arrays.
    /// </summary>
    internal class Solver
    {
        /// <summary>The vector from a to b.</summary>
        public double[] Subtract(double[] a, double[] b)
        {
            return new double[] { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
        }

        public double[] Add(double[] a, double[] b)
        {
            return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
        }

        public double[] Scale(double[] a, double factor)
        {
            return new double[] { a[0] * factor, a[1] * factor, a[2] * factor };
        }

        public double Length(double[] a)
        {
            return System.Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
        }
    }
}
