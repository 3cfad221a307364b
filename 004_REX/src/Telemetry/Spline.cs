using System;

namespace Telemetry
{
    /// <summary>
    /// Lays bars out along a line in zones. Each zone holds as many bars as its length needs for
    /// the given spacing, with a bar at both ends, so the real spacing is never larger than the
    /// one asked for.
    /// </summary>
    internal class Spline
    {
        private ControlPoint[] zones;

        /// <summary>
        /// One zone between each pair of neighbouring limits, with the spacing of the same index.
        /// </summary>
        public Spline(double[] limits, double[] spacings)
        {
            int count = Math.Max(limits.Length - 1, 0);
            zones = new ControlPoint[count];
            for (int i = 0; i < count; i++)
            {
                zones[i] = MakeZone(limits[i], limits[i + 1] - limits[i], spacings[Math.Min(i, spacings.Length - 1)]);
            }
        }

        /// <summary>
        /// Splits the line from start on, shortened by the two end offsets, into zoneCount equal
        /// zones with the same spacing.
        /// </summary>
        public Spline(double length, double spacing, double offsetStart, double offsetEnd, int zoneCount, double start)
        {
            int count = Math.Max(zoneCount, 1);
            double zoneLength = (length - offsetStart - offsetEnd) / count;
            zones = new ControlPoint[count];
            for (int i = 0; i < count; i++)
            {
                zones[i] = MakeZone(start + offsetStart + i * zoneLength, zoneLength, spacing);
            }
        }

        private static ControlPoint MakeZone(double start, double length, double spacing)
        {
            ControlPoint zone = new ControlPoint();
            zone.Start = start;
            zone.Length = Math.Max(length, 0.0);
            if (spacing <= 0.0 || zone.Length <= 0.0)
            {
                zone.Count = 1;
                zone.Spacing = 0.0;
                return zone;
            }
            int gaps = (int)Math.Ceiling(zone.Length / spacing - 1E-09);
            zone.Count = gaps + 1;
            zone.Spacing = zone.Length / gaps;
            return zone;
        }

        public ControlPoint[] GetZones()
        {
            return zones;
        }
    }
}
