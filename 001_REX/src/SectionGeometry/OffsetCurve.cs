using System;
using System.Collections.Generic;

namespace SectionGeometry
{
    /// <summary>
    /// Lays stirrups out along the column height in one, two or three zones: kind 1 is one zone
    /// at the main spacing; kind 2 starts with a zone of endLength at the end spacing; kind 3 has
    /// such a zone at both ends, with the main spacing between them.
    /// </summary>
    internal class OffsetCurve
    {
        private const double Tolerance = 1e-9;
        private readonly double height;
        private readonly double spacing;
        private readonly double endLength;
        private readonly double endSpacing;
        private readonly int kind;
        private readonly double start;

        public OffsetCurve(double height, double spacing, double endLength, double endSpacing, int kind, double start)
        {
            this.height = height;
            this.spacing = spacing;
            this.endLength = endLength;
            this.endSpacing = endSpacing;
            this.kind = kind;
            this.start = start;
        }

        public SectionPoint[] GetPoints()
        {
            List<SectionPoint> zones = new List<SectionPoint>();
            double end = start + Math.Max(height, 0.0);
            double position = start;
            bool first = true;
            double dense = Math.Min(Math.Max(endLength, 0.0), end - start);
            if (kind == 3)
                dense = Math.Min(dense, 0.5 * (end - start));
            if (kind == 2 || kind == 3)
            {
                position = AddZone(zones, position, start + dense, endSpacing, first);
                first = false;
            }
            double middleEnd = kind == 3 ? end - dense : end;
            position = AddZone(zones, position, middleEnd, spacing, first);
            if (kind == 3)
                AddZone(zones, position, end, endSpacing, false);
            return zones.ToArray();
        }

        /// <summary>
        /// Adds the stirrups of one zone from the last placed position up to the zone end. The
        /// first zone also holds a stirrup at its start. Returns the last position placed.
        /// </summary>
        private double AddZone(List<SectionPoint> zones, double from, double to, double step, bool first)
        {
            if (step <= 0 || to < from)
                return from;
            double firstPosition = first ? from : from + step;
            int count = 0;
            if (firstPosition <= to + Tolerance)
                count = (int)Math.Floor((to - firstPosition) / step + Tolerance) + 1;
            if (count == 0)
                return from;
            SectionPoint zone = new SectionPoint(firstPosition, to, step, count);
            zones.Add(zone);
            return zone.Last;
        }
    }
}
