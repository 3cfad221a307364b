using System;

namespace Telemetry
{
    /// <summary>
    /// Builds the axis of a bar running round an outline (a stirrup round the pier, or the line
    /// the dowels stand on): the outline moved inward by the cover plus half the bar diameter.
    /// </summary>
    internal class ProfileBuilder
    {
        private NodeData node;

        private double[] outline;

        private int pointCount;

        private bool closed;

        public ProfileBuilder(double[] contour, int pointCount, bool closed, double diameter, string steel, double cover, double hookBendDiameter, double bendDiameter, int hookStart, int hookEnd, int steelIndex)
        {
            this.pointCount = pointCount;
            this.closed = closed;
            outline = contour;
            node = new NodeData();
            node.Cover = cover;
            node.Diameter = diameter;
            node.HookStart = hookStart;
            node.HookEnd = hookEnd;
            node.SteelIndex = steelIndex;
        }

        public NodeData Build()
        {
            double offset = node.Cover + 0.5 * node.Diameter;
            double[] inner = OffsetInward(outline, pointCount, offset);
            int count = closed ? pointCount + 1 : pointCount;
            node.Points = new double[3 * count];
            Array.Copy(inner, node.Points, 3 * pointCount);
            if (closed)
            {
                Array.Copy(inner, 0, node.Points, 3 * pointCount, 3);
            }
            node.PointCount = count;
            return node;
        }

        /// <summary>
        /// Moves every corner of the closed outline inward so that each edge keeps its direction
        /// and lies the given distance from the original edge.
        /// </summary>
        internal static double[] OffsetInward(double[] contour, int count, double offset)
        {
            double area = 0.0;
            for (int i = 0; i < count; i++)
            {
                int j = (i + 1) % count;
                area += contour[3 * i] * contour[3 * j + 1] - contour[3 * j] * contour[3 * i + 1];
            }
            // Left normals point inward for a counter-clockwise outline.
            double side = area >= 0.0 ? 1.0 : -1.0;
            double[] result = new double[3 * count];
            for (int i = 0; i < count; i++)
            {
                int prev = (i + count - 1) % count;
                int next = (i + 1) % count;
                double[] n1 = InwardNormal(contour, prev, i, side);
                double[] n2 = InwardNormal(contour, i, next, side);
                double dot = n1[0] * n2[0] + n1[1] * n2[1];
                double scale = offset / Math.Max(1.0 + dot, 1E-09);
                result[3 * i] = contour[3 * i] + (n1[0] + n2[0]) * scale;
                result[3 * i + 1] = contour[3 * i + 1] + (n1[1] + n2[1]) * scale;
                result[3 * i + 2] = contour[3 * i + 2];
            }
            return result;
        }

        internal static double[] InwardNormal(double[] contour, int a, int b, double side)
        {
            double dx = contour[3 * b] - contour[3 * a];
            double dy = contour[3 * b + 1] - contour[3 * a + 1];
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0.0)
            {
                return new double[3];
            }
            return new double[] { -dy / length * side, dx / length * side, 0.0 };
        }
    }
}
