namespace Analysis
{
    /// <summary>
    /// Places the straight bars that run along the footing inside a closed bar: one in each
    /// corner and the requested number on each edge between them.
    /// </summary>
    internal class LoadSolver
    {
        private static readonly Interpolator points = new Interpolator();

        /// <summary>
        /// counts holds pairs per edge direction: the bars on the edges along X and the number of
        /// such edges, then the same for Y. Row 0 of positions gets the corner bars and row 2 the
        /// bars between them, those on the X edges and those on the Y edges, as the caller lays
        /// rows 0 and 2; directions point into the section. Row 1 and the extra rows are left empty.
        /// </summary>
        public void GenerateBars(ref double[][] positions, ref double[][] directions, ref double[][] extraPositions,
            ref double[][] extraDirections, Layer contour, int[] counts, double diameter)
        {
            positions = new double[3][];
            directions = new double[3][];
            extraPositions = new double[0][];
            extraDirections = new double[0][];
            int n = contour.Points.Length / 3;
            double inset = 0.5 * (contour.Diameter + diameter);
            double cx = 0.0, cy = 0.0;
            for (int i = 1; i <= n; i++)
            {
                cx += points.GetX(contour.Points, i) / n;
                cy += points.GetY(contour.Points, i) / n;
            }

            // Corner bars sit inside each bend, moved toward the centre along both edges.
            positions[0] = new double[3 * n];
            directions[0] = new double[3 * n];
            for (int i = 1; i <= n; i++)
            {
                double x = points.GetX(contour.Points, i);
                double y = points.GetY(contour.Points, i);
                double dx = System.Math.Sign(cx - x);
                double dy = System.Math.Sign(cy - y);
                points.SetPoint(positions[0], i, x + dx * inset, y + dy * inset, points.GetZ(contour.Points, i));
                points.SetPoint(directions[0], i, dx, dy, 0.0);
            }

            int countX = counts.Length > 0 ? counts[0] : 0;
            int countY = counts.Length > 2 ? counts[2] : 0;
            System.Collections.Generic.List<double> bars = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> dirs = new System.Collections.Generic.List<double>();
            for (int i = 1; i <= n; i++)
            {
                int j = i % n + 1;
                double[] a = points.GetPoint(positions[0], i);
                double[] b = points.GetPoint(positions[0], j);
                bool alongX = System.Math.Abs(b[0] - a[0]) >= System.Math.Abs(b[1] - a[1]);
                int count = alongX ? countX : countY;
                double mx = 0.5 * (a[0] + b[0]);
                double my = 0.5 * (a[1] + b[1]);
                double nx = alongX ? 0.0 : System.Math.Sign(cx - mx);
                double ny = alongX ? System.Math.Sign(cy - my) : 0.0;
                for (int k = 1; k <= count; k++)
                {
                    double t = (double)k / (count + 1);
                    bars.AddRange(new double[] { a[0] + t * (b[0] - a[0]), a[1] + t * (b[1] - a[1]), a[2] + t * (b[2] - a[2]) });
                    dirs.AddRange(new double[] { nx, ny, 0.0 });
                }
            }
            positions[1] = new double[0];
            directions[1] = new double[0];
            positions[2] = bars.ToArray();
            directions[2] = dirs.ToArray();
        }
    }
}
