using System;
using System.Collections.Generic;

namespace SectionGeometry
{
    /// <summary>
    /// Positions of the longitudinal bars in a section, each with the unit direction pointing
    /// into the section. Points and directions come back as flat x,y,z triples.
    /// </summary>
    internal class ProfileCalculator
    {
        /// <summary>
        /// count bars on a circle inside the stirrup of a round section: the circle radius is the
        /// section radius less inset (face to the inner face of the stirrup) and half a bar. The
        /// first bar lies along startDir, or half a step past it when onStart is false.
        /// </summary>
        public int GetCircularBars(ref double[] points, ref double[] directions, double[] center, double[] startDir, double sectionRadius, double inset, int count, double diameter, bool onStart)
        {
            if (count < 1)
                count = 1;
            double r = sectionRadius - inset - 0.5 * diameter;
            double startAngle = Math.Atan2(startDir[1], startDir[0]);
            double step = 2 * Math.PI / count;
            if (!onStart)
                startAngle += 0.5 * step;
            points = new double[3 * count];
            directions = new double[3 * count];
            for (int i = 0; i < count; i++)
            {
                double a = startAngle - i * step;
                points[3 * i] = center[0] + r * Math.Cos(a);
                points[3 * i + 1] = center[1] + r * Math.Sin(a);
                points[3 * i + 2] = center[2];
                directions[3 * i] = -Math.Cos(a);
                directions[3 * i + 1] = -Math.Sin(a);
            }
            return count;
        }

        /// <summary>
        /// Bars along every side of a closed stirrup; counts[k] (at least 2) is the number on side
        /// k, corners included and shared with the neighbour sides.
        /// </summary>
        public int GetPerimeterBars(ref double[] points, ref double[] directions, CurveSegment stirrup, int[] counts, double diameter)
        {
            List<double[]> outline = Unique(stirrup.OuterPoints, stirrup.PointCount);
            int[] sideCounts = new int[outline.Count];
            for (int k = 0; k < outline.Count; k++)
                sideCounts[k] = counts != null && k < counts.Length ? counts[k] : 2;
            return Distribute(ref points, ref directions, outline, sideCounts, stirrup.Radius + stirrup.BarOffset + 0.5 * diameter);
        }

        /// <summary>
        /// Bars for an open stirrup whose ends overlap: the outline is the path without its
        /// repeated points; the sides take counts[0] when they run along x and counts[1] when
        /// they run along y.
        /// </summary>
        public int GetOverlapBars(ref double[] points, ref double[] directions, CurveSegment stirrup, int[] counts, double diameter, bool closedOutline)
        {
            List<double[]> outline = Unique(stirrup.OuterPoints, stirrup.PointCount);
            return Distribute(ref points, ref directions, outline, CountsByDirection(outline, counts), stirrup.Radius + stirrup.BarOffset + 0.5 * diameter);
        }

        /// <summary>
        /// Bars for two stirrups that together cover a rectangle: the bars go round the rectangle
        /// that bounds both stirrups.
        /// </summary>
        public int GetCrossedBars(ref double[] points, ref double[] directions, CurveSegment[] stirrups, PlacementModels.ArrangementKind placement, int[] counts, int[] links, double diameter)
        {
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue, z = 0;
            CurveSegment first = null;
            foreach (CurveSegment stirrup in stirrups)
            {
                if (stirrup == null)
                    continue;
                if (first == null)
                    first = stirrup;
                for (int i = 0; i < stirrup.OuterPoints.Length / 3; i++)
                {
                    minX = Math.Min(minX, stirrup.OuterPoints[3 * i]);
                    maxX = Math.Max(maxX, stirrup.OuterPoints[3 * i]);
                    minY = Math.Min(minY, stirrup.OuterPoints[3 * i + 1]);
                    maxY = Math.Max(maxY, stirrup.OuterPoints[3 * i + 1]);
                    z = stirrup.OuterPoints[3 * i + 2];
                }
            }
            if (first == null)
            {
                points = new double[0];
                directions = new double[0];
                return 0;
            }
            List<double[]> outline = new List<double[]>();
            outline.Add(new double[] { minX, maxY, z });
            outline.Add(new double[] { maxX, maxY, z });
            outline.Add(new double[] { maxX, minY, z });
            outline.Add(new double[] { minX, minY, z });
            return Distribute(ref points, ref directions, outline, CountsByDirection(outline, counts), first.Radius + first.BarOffset + 0.5 * diameter);
        }

        private int[] CountsByDirection(List<double[]> outline, int[] counts)
        {
            int[] sideCounts = new int[outline.Count];
            for (int k = 0; k < outline.Count; k++)
            {
                double[] a = outline[k];
                double[] b = outline[(k + 1) % outline.Count];
                bool alongX = Math.Abs(b[0] - a[0]) >= Math.Abs(b[1] - a[1]);
                int index = alongX ? 0 : 1;
                sideCounts[k] = counts != null && index < counts.Length ? counts[index] : 2;
            }
            return sideCounts;
        }

        /// <summary>
        /// The distinct vertices of a path, in order, without points that repeat an earlier one.
        /// </summary>
        private List<double[]> Unique(double[] flat, int count)
        {
            List<double[]> result = new List<double[]>();
            for (int i = 0; i < count && 3 * i + 2 < flat.Length; i++)
            {
                double[] p = new double[] { flat[3 * i], flat[3 * i + 1], flat[3 * i + 2] };
                bool seen = false;
                foreach (double[] q in result)
                {
                    if (Math.Abs(q[0] - p[0]) < 1e-9 && Math.Abs(q[1] - p[1]) < 1e-9)
                    {
                        seen = true;
                        break;
                    }
                }
                if (!seen)
                    result.Add(p);
            }
            return result;
        }

        /// <summary>
        /// Moves the outline inward by inset and spreads sideCounts[k] bars evenly over side k.
        /// </summary>
        private int Distribute(ref double[] points, ref double[] directions, List<double[]> outline, int[] sideCounts, double inset)
        {
            int n = outline.Count;
            List<double[]> pts = new List<double[]>();
            List<double[]> dirs = new List<double[]>();
            if (n < 3)
            {
                points = new double[0];
                directions = new double[0];
                return 0;
            }
            double area = 0;
            for (int i = 0; i < n; i++)
            {
                double[] a = outline[i];
                double[] b = outline[(i + 1) % n];
                area += a[0] * b[1] - b[0] * a[1];
            }
            double side = area >= 0 ? 1.0 : -1.0;
            double[][] inner = new double[n][];
            double[][] bisectors = new double[n][];
            for (int i = 0; i < n; i++)
            {
                double[] nPrev = LeftNormal(outline[(i - 1 + n) % n], outline[i]);
                double[] nNext = LeftNormal(outline[i], outline[(i + 1) % n]);
                double factor = Math.Max(1.0 + nPrev[0] * nNext[0] + nPrev[1] * nNext[1], 1e-6);
                double bx = (nPrev[0] + nNext[0]) * side;
                double by = (nPrev[1] + nNext[1]) * side;
                inner[i] = new double[] { outline[i][0] + bx / factor * inset, outline[i][1] + by / factor * inset, outline[i][2] };
                double length = Math.Sqrt(bx * bx + by * by);
                bisectors[i] = length > 0 ? new double[] { bx / length, by / length, 0 } : new double[3];
            }
            for (int k = 0; k < n; k++)
            {
                double[] a = inner[k];
                double[] b = inner[(k + 1) % n];
                double[] normal = LeftNormal(outline[k], outline[(k + 1) % n]);
                double[] inward = new double[] { normal[0] * side, normal[1] * side, 0 };
                int count = Math.Max(sideCounts[k], 2);
                pts.Add(a);
                dirs.Add(bisectors[k]);
                for (int j = 1; j < count - 1; j++)
                {
                    double t = (double)j / (count - 1);
                    pts.Add(new double[] { a[0] + t * (b[0] - a[0]), a[1] + t * (b[1] - a[1]), a[2] + t * (b[2] - a[2]) });
                    dirs.Add(inward);
                }
            }
            points = new double[3 * pts.Count];
            directions = new double[3 * pts.Count];
            for (int i = 0; i < pts.Count; i++)
            {
                Array.Copy(pts[i], 0, points, 3 * i, 3);
                Array.Copy(dirs[i], 0, directions, 3 * i, 3);
            }
            return pts.Count;
        }

        private double[] LeftNormal(double[] from, double[] to)
        {
            double dx = to[0] - from[0];
            double dy = to[1] - from[1];
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
                return new double[2];
            return new double[] { -dy / length, dx / length };
        }
    }
}
