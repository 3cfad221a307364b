namespace Analysis
{
    /// <summary>
    /// Lays bars out between consecutive bounds: zone i runs from bounds[i] to bounds[i + 1] and
    /// takes spacings[i] (the last spacing for zones beyond the array) as its largest spacing.
    /// The bars of a zone sit at both of its ends and evenly between them.
    /// </summary>
    internal class ArcGeometry
    {
        private readonly double[] bounds;
        private readonly double[] spacings;

        public ArcGeometry(double[] bounds, double[] spacings)
        {
            this.bounds = bounds;
            this.spacings = spacings;
        }

        public Point[] GetPoints()
        {
            int zones = bounds.Length - 1;
            Point[] points = new Point[zones < 0 ? 0 : zones];
            for (int i = 0; i < zones; i++)
            {
                double length = bounds[i + 1] - bounds[i];
                double spacing = spacings.Length == 0 ? 0.0 : spacings[System.Math.Min(i, spacings.Length - 1)];
                Point point = new Point();
                point.Start = bounds[i];
                if (length <= 0.0 || spacing <= 0.0)
                {
                    point.Count = length < 0.0 ? 0 : 1;
                    point.Spacing = 0.0;
                }
                else
                {
                    int gaps = (int)System.Math.Ceiling(length / spacing - 1e-9);
                    point.Count = gaps + 1;
                    point.Spacing = length / gaps;
                }
                points[i] = point;
            }
            return points;
        }
    }
}
