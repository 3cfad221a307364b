using REX.DReinfPileCap;

namespace StructuralSections
{
    /// <summary>
    /// Fits bars at a given spacing between limits: between limits[i] and limits[i + 1] as many
    /// bars as fit at spacings[i] (at least one), centred in the span. For example, limits 0.05
    /// and 1.0 at 0.2 give 5 bars from 0.125 to 0.925.
    /// </summary>
    internal class LinearFitter
    {
        private const double Tolerance = 1E-05;

        private readonly double[] limits;

        private readonly double[] spacings;

        public LinearFitter(double[] limits, double[] spacings)
        {
            this.limits = limits;
            this.spacings = spacings;
        }

        public DistributionZone[] Fit()
        {
            int count = limits.Length - 1;
            DistributionZone[] zones = new DistributionZone[count < 0 ? 0 : count];
            for (int i = 0; i < zones.Length; i++)
            {
                double length = limits[i + 1] - limits[i];
                double spacing = spacings[i < spacings.Length ? i : spacings.Length - 1];
                zones[i].Spacing = spacing;
                if (length < -Tolerance)
                {
                    zones[i].Start = limits[i];
                    zones[i].Count = 0;
                    continue;
                }
                int bars = spacing > Tolerance ? (int)System.Math.Floor(length / spacing + Tolerance) + 1 : 1;
                zones[i].Count = bars;
                zones[i].Start = limits[i] + (length - (bars - 1) * spacing) / 2.0;
            }
            return zones;
        }
    }
}
