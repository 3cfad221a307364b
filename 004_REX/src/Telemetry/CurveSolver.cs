using System;
using System.Collections.Generic;

namespace Telemetry
{
    /// <summary>
    /// Places bars (the dowels) round a circle or along the edges of an outline, giving each one a
    /// position and an outward direction, as flat x, y, z lists.
    /// </summary>
    internal class CurveSolver
    {
        /// <summary>
        /// count bars evenly round the circle, starting on the axis direction; their centres lie
        /// offset plus half a diameter inside the given radius.
        /// </summary>
        public void CircleLayout(ref double[] positions, ref double[] directions, double[] center, double[] axis, double radius, double offset, int count, double diameter, bool full)
        {
            int n = Math.Max(count, 1);
            double r = radius - offset - 0.5 * diameter;
            double start = Math.Atan2(axis[1], axis[0]);
            double step = (full ? 2.0 * Math.PI : Math.PI) / n;
            positions = new double[3 * n];
            directions = new double[3 * n];
            for (int i = 0; i < n; i++)
            {
                double angle = start + i * step;
                directions[3 * i] = Math.Cos(angle);
                directions[3 * i + 1] = Math.Sin(angle);
                directions[3 * i + 2] = 0.0;
                positions[3 * i] = center[0] + r * directions[3 * i];
                positions[3 * i + 1] = center[1] + r * directions[3 * i + 1];
                positions[3 * i + 2] = center[2];
            }
        }

        /// <summary>
        /// counts[i] bars on edge i of the outline, both corners included; a corner is shared with
        /// the next edge, so it is placed once. The bars sit half the outline bar's diameter plus
        /// half their own diameter inside the outline.
        /// </summary>
        public void ProfileLayout(ref double[] positions, ref double[] directions, NodeData profile, int[] counts, double diameter)
        {
            int edges = profile.PointCount - 1;
            double[] corners = ProfileBuilder.OffsetInward(profile.Points, edges, 0.5 * profile.Diameter + 0.5 * diameter);
            double area = 0.0;
            for (int i = 0; i < edges; i++)
            {
                int j = (i + 1) % edges;
                area += profile.Points[3 * i] * profile.Points[3 * j + 1] - profile.Points[3 * j] * profile.Points[3 * i + 1];
            }
            double side = area >= 0.0 ? 1.0 : -1.0;
            List<double> pos = new List<double>();
            List<double> dir = new List<double>();
            for (int e = 0; e < edges && e < counts.Length; e++)
            {
                int a = e;
                int b = (e + 1) % edges;
                double[] inward = ProfileBuilder.InwardNormal(corners, a, b, side);
                int n = Math.Max(counts[e], 2);
                // The last bar of an edge is the first of the next one.
                for (int k = 0; k < n - 1; k++)
                {
                    double t = (double)k / (n - 1);
                    for (int c = 0; c < 3; c++)
                    {
                        pos.Add(corners[3 * a + c] + t * (corners[3 * b + c] - corners[3 * a + c]));
                        dir.Add(-inward[c]);
                    }
                }
            }
            positions = pos.ToArray();
            directions = dir.ToArray();
        }
    }
}
