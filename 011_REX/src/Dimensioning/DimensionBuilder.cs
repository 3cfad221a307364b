using App.Geometry2;

namespace Dimensioning
{
    /// <summary>
    /// Splits a run into bar distributions: limits holds the zone bounds (start and end of each
    /// zone in turn) and spacings the bar spacing of each zone. Each distribution gives its start
    /// (Width), the length from the first to the last bar (Height), the spacing (Depth) and the
    /// bar count (Index).
    /// </summary>
    internal class DimensionBuilder
    {
        private readonly double[] limits;
        private readonly double[] spacings;

        public DimensionBuilder(double[] limits, double[] spacings)
        {
            this.limits = limits;
            this.spacings = spacings;
        }

        public Dimensions[] Build()
        {
            int zones = System.Math.Min(limits.Length - 1, spacings.Length);
            Dimensions[] result = new Dimensions[System.Math.Max(zones, 0)];
            for (int i = 0; i < result.Length; i++)
            {
                double length = limits[i + 1] - limits[i];
                double spacing = spacings[i];
                // A run shorter than one spacing, or a zero spacing, holds one bar.
                int count = spacing > 0 && length > 0 ? (int)System.Math.Floor(length / spacing + 1e-9) + 1 : 1;
                result[i].Width = limits[i];
                result[i].Height = (count - 1) * spacing;
                result[i].Depth = spacing;
                result[i].Index = count;
            }
            return result;
        }
    }
}
